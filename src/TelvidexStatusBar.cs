using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace PowerRenamer
{
	public class TelvidexStatusBar : StatusBar
	{
		public TelvidexStatusBar()
		{
		}
		
		protected override void OnDrawItem(StatusBarDrawItemEventArgs sbdievent)
		{
			// Only TelvidexStatusBarPanel panels paint themselves; other panels use default
			// drawing.
			if (sbdievent.Panel is TelvidexStatusBarPanel)
			{
				((TelvidexStatusBarPanel)sbdievent.Panel).DrawPanel(sbdievent);
			}
			else
			{
				base.OnDrawItem(sbdievent);
			}
		}
	}
}
