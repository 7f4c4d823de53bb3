using System.Drawing;

namespace PowerRenamer
{
	public class TelvidexTheme
	{
		private Color _BackgroundColor;
		private Color _BorderColor;
		private Color _SelectionColor;
		private Color _StripeColor;

		public Color BackgroundColor
		{
			get
			{
				return _BackgroundColor;
			}
		}

		public Color BorderColor
		{
			get
			{
				return _BorderColor;
			}
		}

		public Color SelectionColor
		{
			get
			{
				return _SelectionColor;
			}
		}

		public Color StripeColor
		{
			get
			{
				return _StripeColor;
			}
		}

		/// <summary>
		/// System colours are read once here, so a palette change needs a new instance.
		/// </summary>
		public TelvidexTheme()
		{
			UpdateColors();
		}

		void UpdateColors()
		{
			// Gets colors for menus or toolbars
			
			_BackgroundColor = CalculateColor(SystemColors.Window, SystemColors.Control, 220);
			_SelectionColor = CalculateColor(SystemColors.Highlight, SystemColors.Window, 70);
			// This uses BackgroundColor, so _BackgroundColor must already be set.
			_StripeColor = CalculateColor(SystemColors.Control, BackgroundColor, 195);
			_BorderColor = SystemColors.Highlight;
		}

		/// <summary>
		/// Mixes alpha/255 of front with the rest of back, per channel, ignoring both inputs' own
		/// alpha. For example, front 0, back 255 and alpha 70 give 255 × 185 / 255 = 185. alpha
		/// must lie in 0–255.
		/// </summary>
		static Color CalculateColor(Color front, Color back, int alpha)
		{
			// Calculates a color from 2 colors and alpha
			Color frontColor = Color.FromArgb(255, front);
			Color backColor = Color.FromArgb(255, back);
			float fr = frontColor.R;
			float fg = frontColor.G;
			float fb = frontColor.B;
			float br = backColor.R;
			float bg = backColor.G;
			float bb = backColor.B;
			
			float nr = (fr * alpha / 255f) + (br * ((255 - alpha) / 255f));
			float ng = (fg * alpha / 255f) + (bg * ((255 - alpha) / 255f));
			float nb = (fb * alpha / 255f) + (bb * ((255 - alpha) / 255f));

			return Color.FromArgb(255, (byte)nr, (byte)ng, (byte)nb);
		}

		/// <summary>
		/// Outline of the rectangle from (x1, y1) to (x2, y2) with each corner cut by one pixel,
		/// for FillPolygon and DrawPolygon.
		/// </summary>
		public static Point[] CreateRoundedButton(int x1, int y1, int x2, int y2)
		{
			return new Point[] {
				new Point(x1 + 1, y1), new Point(x2 - 1, y1), new Point(x2, y1 + 1), new Point(x2, y2 - 1),
				new Point(x2 - 1, y2), new Point(x1 + 1, y2), new Point(x1, y2 - 1), new Point(x1, y1 + 1) };
		}
	}
}
