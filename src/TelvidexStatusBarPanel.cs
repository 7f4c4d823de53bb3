using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace PowerRenamer
{
	public partial class TelvidexStatusBarPanel : StatusBarPanel
	{
		private StringFormat sFormat = new StringFormat();
		private TelvidexTheme TelvidexTheme = new TelvidexTheme();

		public TelvidexStatusBarPanel()
		{
			// OwnerDraw makes the status bar raise DrawItem for this panel. No border is set
			// because DrawBorder paints its own outline.
			Style = StatusBarPanelStyle.OwnerDraw;
			BorderStyle = StatusBarPanelBorderStyle.None;
		}

		protected virtual void DrawBorder(StatusBarDrawItemEventArgs e)
		{
			Graphics g = e.Graphics;
			g.SmoothingMode = SmoothingMode.HighQuality;
			// Right and bottom are reduced by one so the outline fits inside the panel bounds.
			Point[] pa = CreatePolygon(e.Bounds.X, e.Bounds.Y, e.Bounds.X + e.Bounds.Width - 1, e.Bounds.Y + e.Bounds.Height - 1);
			g.FillPolygon(SystemBrushes.Control, pa);
			g.DrawPolygon(SystemPens.ControlDark, pa);
		}

		public virtual void DrawPanel(StatusBarDrawItemEventArgs drawEventArgs)
		{
			Graphics g = drawEventArgs.Graphics;

			switch (Alignment)
			{
				case HorizontalAlignment.Left:
					sFormat.Alignment = StringAlignment.Near;
					break;

				case HorizontalAlignment.Center:
					sFormat.Alignment = StringAlignment.Center;
					break;

				case HorizontalAlignment.Right:
					sFormat.Alignment = StringAlignment.Far;
					break;
			}

			DrawBorder(drawEventArgs);

			// Text starts 5 px in, ends 2 px short of the right edge and is centred vertically at
			// the font height. For example, a 22 px panel with a 13 px font gives an offset of
			// (22 − 13) / 2 = 4 and a height of 13.
			RectangleF tRect = new RectangleF(drawEventArgs.Bounds.X + 5, drawEventArgs.Bounds.Y + (drawEventArgs.Bounds.Height - drawEventArgs.Font.Height) / 2, drawEventArgs.Bounds.Width - 7, drawEventArgs.Font.Height);
			g.DrawString(Text, drawEventArgs.Font, SystemBrushes.ControlText, tRect, sFormat);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				sFormat.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
