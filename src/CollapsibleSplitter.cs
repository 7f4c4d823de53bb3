using System;
using System.Drawing;
using System.Windows.Forms;

namespace PowerRenamer
{
	/// <summary>
	/// How the collapse handle in the middle of a CollapsibleSplitter is drawn.
	/// </summary>
	public enum VisualStyles { DoubleDots }

	/// <summary>
	/// A splitter with a handle in its middle: a click on the handle collapses ControlToHide,
	/// sliding it AnimationStep pixels every AnimationDelay ms, and a second click brings it back.
	/// Elsewhere the splitter drags as usual.
	/// </summary>
	public class CollapsibleSplitter : Splitter
	{
		private const int HANDLE_LENGTH = 80;
		private Control controlToHide;
		private int animationDelay = 20;
		private int animationStep = 20;
		private VisualStyles visualStyle = VisualStyles.DoubleDots;
		private bool collapsed;
		private int expandedSize;
		private Timer animationTimer = new Timer();

		public CollapsibleSplitter()
		{
			animationTimer.Tick += new EventHandler(AnimationTimer_Tick);
		}

		public Control ControlToHide { get { return controlToHide; } set { controlToHide = value; } }
		public int AnimationDelay { get { return animationDelay; } set { animationDelay = value; } }
		public int AnimationStep { get { return animationStep; } set { animationStep = value; } }
		/// <summary>
		/// Set by the designer code; the form keeps its size either way.
		/// </summary>
		public bool ExpandParentForm { get; set; }
		public VisualStyles VisualStyle { get { return visualStyle; } set { visualStyle = value; Invalidate(); } }

		private bool Vertical { get { return Dock == DockStyle.Left || Dock == DockStyle.Right; } }

		private Rectangle HandleRectangle
		{
			get
			{
				if (Vertical)
					return new Rectangle(0, (Height - HANDLE_LENGTH) / 2, Width, HANDLE_LENGTH);
				return new Rectangle((Width - HANDLE_LENGTH) / 2, 0, HANDLE_LENGTH, Height);
			}
		}

		private int ControlSize
		{
			get { return Vertical ? controlToHide.Width : controlToHide.Height; }
			set { if (Vertical) controlToHide.Width = value; else controlToHide.Height = value; }
		}

		private void ToggleState()
		{
			if (controlToHide == null || animationTimer.Enabled) return;
			if (!collapsed) expandedSize = ControlSize;
			else controlToHide.Visible = true;
			collapsed = !collapsed;
			animationTimer.Interval = Math.Max(1, animationDelay);
			animationTimer.Enabled = true;
		}

		private void AnimationTimer_Tick(object sender, EventArgs e)
		{
			int target = collapsed ? 0 : expandedSize;
			int size = ControlSize;
			int next = collapsed ? Math.Max(target, size - animationStep) : Math.Min(target, size + animationStep);
			ControlSize = next;
			if (next == target)
			{
				animationTimer.Enabled = false;
				if (collapsed)
				{
					controlToHide.Visible = false;
					ControlSize = expandedSize;
				}
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			// A press on the handle toggles instead of starting a drag; a collapsed splitter
			// cannot be dragged.
			if (HandleRectangle.Contains(e.X, e.Y) || collapsed)
			{
				ToggleState();
				return;
			}
			base.OnMouseDown(e);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			Cursor = HandleRectangle.Contains(e.X, e.Y) || collapsed ? Cursors.Hand : (Vertical ? Cursors.VSplit : Cursors.HSplit);
			base.OnMouseMove(e);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			Rectangle r = HandleRectangle;
			g.FillRectangle(SystemBrushes.ControlLight, r);
			ControlPaint.DrawBorder3D(g, r, Border3DStyle.Etched);
			if (visualStyle == VisualStyles.DoubleDots)
			{
				// Two rows of dots along the handle, each a dark dot with a light one below it.
				for (int i = 10; i < HANDLE_LENGTH - 10; i += 4)
				{
					for (int row = 0; row < 2; row++)
					{
						int across = (Vertical ? r.Width : r.Height) / 2 - 2 + row * 3;
						Point p = Vertical ? new Point(r.X + across, r.Y + i) : new Point(r.X + i, r.Y + across);
						g.FillRectangle(SystemBrushes.ControlDark, p.X, p.Y, 1, 1);
						g.FillRectangle(SystemBrushes.ControlLightLight, p.X + 1, p.Y + 1, 1, 1);
					}
				}
			}
			base.OnPaint(e);
		}
	}
}
