using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace PowerRenamer
{
	/// <summary>
	/// A button painted in the Telvidex theme: the menu items' cut-corner outline, filled with
	/// the selection colour while the mouse is over it or it is pressed.
	/// </summary>
	public class TelvidexButton : Button
	{
		private TelvidexTheme TelvidexTheme = new TelvidexTheme();
		private bool hot;
		private bool pressed;

		protected override void OnMouseEnter(System.EventArgs e) { hot = true; Invalidate(); base.OnMouseEnter(e); }
		protected override void OnMouseLeave(System.EventArgs e) { hot = false; pressed = false; Invalidate(); base.OnMouseLeave(e); }
		protected override void OnMouseDown(MouseEventArgs e) { pressed = true; Invalidate(); base.OnMouseDown(e); }
		protected override void OnMouseUp(MouseEventArgs e) { pressed = false; Invalidate(); base.OnMouseUp(e); }

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			g.Clear(Parent != null ? Parent.BackColor : SystemColors.Control);
			g.SmoothingMode = SmoothingMode.HighQuality;
			Point[] pa = TelvidexTheme.CreateRoundedButton(0, 0, Width - 1, Height - 1);
			Color fill = (Enabled && (hot || pressed)) ? TelvidexTheme.SelectionColor : TelvidexTheme.BackgroundColor;
			g.FillPolygon(new SolidBrush(fill), pa);
			g.DrawPolygon(new Pen(Enabled && (hot || Focused) ? TelvidexTheme.BorderColor : SystemColors.ControlDark), pa);
			g.SmoothingMode = SmoothingMode.Default;

			Rectangle textRect = ClientRectangle;
			if (Image != null)
			{
				// The image sits at the left and the text takes the rest of the face.
				int y = (Height - Image.Height) / 2;
				if (Enabled) g.DrawImage(Image, 4, y);
				else ControlPaint.DrawImageDisabled(g, Image, 4, y, fill);
				textRect = new Rectangle(Image.Width + 4, 0, Width - Image.Width - 4, Height);
			}
			StringFormat sf = new StringFormat();
			sf.Alignment = StringAlignment.Center;
			sf.LineAlignment = StringAlignment.Center;
			sf.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;
			if (Enabled)
				g.DrawString(Text, Font, new SolidBrush(ForeColor), textRect, sf);
			else
				ControlPaint.DrawStringDisabled(g, Text, Font, fill, textRect, sf);
		}
	}
}
