/*
 * Paints a banner for the top of a dialog. Every property setter stores its value and calls
 * Invalidate, so each change triggers a repaint. OnPaint draws in a fixed order: the background
 * band, then the image, then the two text lines, and finally the 3D border, so nothing covers the
 * border. DividerPanel lets the base Panel paint first and then draws only its 3D line.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace PowerRenamer.UI
{
	/// <summary>
	/// Gradient fills with the two gradient colours in GradientMode. Solid fills with the control's
	/// BackColor and ignores the gradient colours.
	/// </summary>
	public enum BackStyle { Solid, Gradient }

	/// <summary>
	/// ImageOffsetX is read differently for each value. For a 300-pixel-wide bar, a 48-pixel image
	/// and an offset of 8, TopLeft puts the image at x=8. TopCenter puts it at (300-48)/2+8=134.
	/// TopRight puts it at 300-48-8=244, counting the offset leftwards from the right edge.
	/// </summary>
	public enum ImageAlignment { TopLeft, TopCenter, TopRight }

	/// <summary>
	/// A banner for the top of a dialog: a solid or gradient band, an image, a bold first line
	/// and a second line below it, and a 3D border on one side.
	/// </summary>
	public class InfoBarLite : Control
	{
		private BackStyle backStyle = BackStyle.Solid;
		private Border3DSide borderSide = Border3DSide.Bottom;
		private Border3DStyle borderStyle = Border3DStyle.Etched;
		/// <summary>
		/// Both gradient colours start as white, so switching to Gradient without setting them
		/// paints a plain white band.
		/// </summary>
		private Color gradientStartColor = Color.White;
		private Color gradientEndColor = Color.White;
		private LinearGradientMode gradientMode = LinearGradientMode.Horizontal;
		private Image image;
		private ImageAlignment imageAlign = ImageAlignment.TopRight;
		private int imageOffsetX, imageOffsetY;
		private string text1 = "", text2 = "";
		private Font text1Font = Control.DefaultFont, text2Font = Control.DefaultFont;
		private Color text1ForeColor = SystemColors.ControlText, text2ForeColor = SystemColors.ControlText;
		/// <summary>
		/// text2OffsetY is a gap below the first line, not a distance from the top.
		/// </summary>
		private int text1OffsetX, text1OffsetY, text2OffsetX, text2OffsetY;

		public InfoBarLite()
		{
			// Double buffering combined with AllPaintingInWmPaint keeps the band from flickering.
			// ResizeRedraw is needed because the gradient and the centred or right-aligned image
			// depend on the current width.
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
		}

		/// <summary>
		/// No setter compares the new value with the old one, so assigning the same value still
		/// causes a repaint.
		/// </summary>
		public BackStyle BackStyle { get { return backStyle; } set { backStyle = value; Invalidate(); } }
		public Border3DSide BorderSide { get { return borderSide; } set { borderSide = value; Invalidate(); } }
		public Border3DStyle BorderStyle { get { return borderStyle; } set { borderStyle = value; Invalidate(); } }
		public Color GradientStartColor { get { return gradientStartColor; } set { gradientStartColor = value; Invalidate(); } }
		public Color GradientEndColor { get { return gradientEndColor; } set { gradientEndColor = value; Invalidate(); } }
		public LinearGradientMode GradientMode { get { return gradientMode; } set { gradientMode = value; Invalidate(); } }
		public Image Image { get { return image; } set { image = value; Invalidate(); } }
		public ImageAlignment ImageAlign { get { return imageAlign; } set { imageAlign = value; Invalidate(); } }
		public int ImageOffsetX { get { return imageOffsetX; } set { imageOffsetX = value; Invalidate(); } }
		public int ImageOffsetY { get { return imageOffsetY; } set { imageOffsetY = value; Invalidate(); } }
		public string Text1 { get { return text1; } set { text1 = value; Invalidate(); } }
		public Font Text1Font { get { return text1Font; } set { text1Font = value; Invalidate(); } }
		public Color Text1ForeColor { get { return text1ForeColor; } set { text1ForeColor = value; Invalidate(); } }
		public int Text1OffsetX { get { return text1OffsetX; } set { text1OffsetX = value; Invalidate(); } }
		public int Text1OffsetY { get { return text1OffsetY; } set { text1OffsetY = value; Invalidate(); } }
		public string Text2 { get { return text2; } set { text2 = value; Invalidate(); } }
		public Font Text2Font { get { return text2Font; } set { text2Font = value; Invalidate(); } }
		public Color Text2ForeColor { get { return text2ForeColor; } set { text2ForeColor = value; Invalidate(); } }
		public int Text2OffsetX { get { return text2OffsetX; } set { text2OffsetX = value; Invalidate(); } }
		public int Text2OffsetY { get { return text2OffsetY; } set { text2OffsetY = value; Invalidate(); } }

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			Rectangle r = ClientRectangle;
			// A LinearGradientBrush cannot be built from an empty rectangle, so a zero-sized bar
			// paints nothing.
			if (r.Width <= 0 || r.Height <= 0) return;
			if (backStyle == BackStyle.Gradient)
			{
				using (Brush b = new LinearGradientBrush(r, gradientStartColor, gradientEndColor, gradientMode))
					g.FillRectangle(b, r);
			}
			else
			{
				using (Brush b = new SolidBrush(BackColor))
					g.FillRectangle(b, r);
			}

			if (image != null)
			{
				int x = imageOffsetX;
				if (imageAlign == ImageAlignment.TopCenter) x = (r.Width - image.Width) / 2 + imageOffsetX;
				else if (imageAlign == ImageAlignment.TopRight) x = r.Width - image.Width - imageOffsetX;
				// The image is drawn at its own size. Its top edge is always ImageOffsetY below
				// the top, whatever the alignment.
				g.DrawImage(image, x, imageOffsetY, image.Width, image.Height);
			}

			// The second line starts below the first, each at its own offsets.
			using (Brush b1 = new SolidBrush(text1ForeColor), b2 = new SolidBrush(text2ForeColor))
			{
				g.DrawString(text1, text1Font, b1, text1OffsetX, text1OffsetY);
				// With text1OffsetY 10, a font height of 16 and text2OffsetY 4, the second line
				// starts at y=30.
				int line2 = text1OffsetY + text1Font.Height + text2OffsetY;
				g.DrawString(text2, text2Font, b2, text2OffsetX, line2);
			}
			// The border is drawn last so the band and the image cannot paint over it.
			ControlPaint.DrawBorder3D(g, r, borderStyle, borderSide);
		}
	}

	/// <summary>
	/// A panel with a 3D line on one side, used to set a dialog's button row apart.
	/// </summary>
	public class DividerPanel : Panel
	{
		private Border3DSide borderSide = Border3DSide.Top;
		private Border3DStyle customBorderStyle = Border3DStyle.Etched;

		public Border3DSide BorderSide { get { return borderSide; } set { borderSide = value; Invalidate(); } }
		public Border3DStyle CustomBorderStyle { get { return customBorderStyle; } set { customBorderStyle = value; Invalidate(); } }

		protected override void OnPaint(PaintEventArgs e)
		{
			// The base paint runs first so the panel's background is in place before the line is
			// drawn on top of it.
			base.OnPaint(e);
			ControlPaint.DrawBorder3D(e.Graphics, ClientRectangle, customBorderStyle, borderSide);
		}
	}
}
