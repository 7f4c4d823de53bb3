using System.Drawing;

namespace PowerRenamer
{
	public partial class TelvidexStatusBarPanel
	{
		/// <summary>
		/// The panel's outline: the same cut-corner shape the menu items draw.
		/// </summary>
		private static Point[] CreatePolygon(int x1, int y1, int x2, int y2)
		{
			return TelvidexTheme.CreateRoundedButton(x1, y1, x2, y2);
		}
	}
}
