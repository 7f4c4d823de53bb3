/*
 * Owner-draws classic menu items with a coloured icon stripe on the left, a rounded highlight, and
 * shortcut text on the right. OnMeasureItem builds the shortcut text and sizes each item, and it
 * stores the height in a static field. The draw helpers use that field to centre 16 px glyphs.
 * OnDrawItem then paints the background, then the text or separator, then the check mark, then the
 * icon. Colours come from a per-item TelvidexTheme, which is rebuilt at draw time after
 * UpdateMenuColors flags a change. An item whose Text is "-" is treated as a separator.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PowerRenamer
{
	public class TelvidexMenuItem : MenuItem
	{
		/// <summary>
		/// The icon slot is the small system icon width plus 5 px. With 16 px icons this gives 21,
		/// and STRIPE_WIDTH becomes 26.
		/// </summary>
		private static int iconSize = SystemInformation.SmallIconSize.Width + 5;
		/// <summary>
		/// Shared by every item. UpdateMenuColors sets it, and the first item drawn afterwards
		/// clears it while rebuilding its own theme.
		/// </summary>
		private static bool doColorUpdate = false;
		private TelvidexTheme TelvidexTheme;

		private static int BITMAP_SIZE = 16;
		/// <summary>
		/// Must stay declared after iconSize, because static fields initialise in text order.
		/// </summary>
		private static int STRIPE_WIDTH = iconSize + 5;
		/// <summary>
		/// Shared by all items. It holds the height from the latest OnMeasureItem call and is used
		/// to centre check marks and icons vertically.
		/// </summary>
		private static int itemHeight;
		private string shortcuttext = String.Empty;
		private Image icon = null;

		public TelvidexMenuItem() : base()
		{
			// Every constructor turns on owner drawing so that the measure and draw overrides run,
			// and each constructor gives the item its own theme.
			OwnerDraw = true;
			TelvidexTheme = UpdateTheme();
		}

		public TelvidexMenuItem(string name) : base(name)
		{
			OwnerDraw = true;
			TelvidexTheme = UpdateTheme();
		}

		public TelvidexMenuItem(string name, EventHandler handler) : base(name, handler)
		{
			OwnerDraw = true;
			TelvidexTheme = UpdateTheme();
		}

		public TelvidexMenuItem(string name, TelvidexMenuItem[] items) : base(name, items)
		{
			OwnerDraw = true;
			TelvidexTheme = UpdateTheme();
		}

		public TelvidexMenuItem(string name, EventHandler handler, Shortcut shortcut) : base(name, handler, shortcut)
		{
			OwnerDraw = true;
			TelvidexTheme = UpdateTheme();
		}

		public TelvidexMenuItem(MenuMerge mergeType, int mergeOrder, Shortcut shortcut, string name, EventHandler onClick, EventHandler onPopup, EventHandler onSelect, TelvidexMenuItem[] items) : base(mergeType, mergeOrder, shortcut, name, onClick, onPopup, onSelect, items)
		{
			OwnerDraw = true;
			TelvidexTheme = UpdateTheme();
		}

		/// <summary>
		/// The image overloads chain to the matching constructor, so owner drawing and the theme
		/// are set before the icon is stored.
		/// </summary>
		public TelvidexMenuItem(string name, Image img) : this(name)
		{
			Icon = img;
		}

		public TelvidexMenuItem(string name, EventHandler handler, Image img) : this(name, handler)
		{
			Icon = img;
		}

		public TelvidexMenuItem(string name, EventHandler handler, Shortcut shortcut, Image img) : this(name, handler, shortcut)
		{
			Icon = img;
		}

		public Image Icon
		{
			set
			{
				icon = value;
			}
			get
			{
				return icon;
			}
		}

		public string ShortcutText
		{
			get
			{
				return shortcuttext;
			}
			set
			{
				shortcuttext = value;
			}
		}

		/// <summary>
		/// These forwarders are used by CloneMenu, so that a clone's Click, Popup and Select raise
		/// the same events on the item it came from.
		/// </summary>
		protected void ClickHandler(object sender, EventArgs e)
		{
			OnClick(e);
		}

		protected void PopupHandler(object sender, EventArgs e)
		{
			OnPopup(e);
		}

		protected void SelectHandler(object sender, EventArgs e)
		{
			OnSelect(e);
		}

		public TelvidexMenuItem CloneMenu()
		{
			TelvidexMenuItem NewItem = new TelvidexMenuItem(Text, icon);
			NewItem.BarBreak = BarBreak;
			NewItem.Break = Break;
			NewItem.Checked = Checked;
			NewItem.DefaultItem = DefaultItem;
			NewItem.Enabled = Enabled;
			NewItem.MdiList = MdiList;
			NewItem.MergeOrder = MergeOrder;
			NewItem.MergeType = MergeType;
			NewItem.OwnerDraw = OwnerDraw;
			NewItem.RadioCheck = RadioCheck;
			NewItem.Shortcut = Shortcut;
			NewItem.ShowShortcut = ShowShortcut;
			NewItem.Site = Site;
			NewItem.Text = Text;
			NewItem.Visible = Visible;

			// Submenus are cloned recursively. The loop casts every child to TelvidexMenuItem, so
			// each child has to be one.
			foreach (TelvidexMenuItem loopItem in MenuItems)
			{
				NewItem.MenuItems.Add(loopItem.CloneMenu());
			}

			NewItem.Click += new EventHandler(ClickHandler);
			NewItem.Popup += new EventHandler(PopupHandler);
			NewItem.Select += new EventHandler(SelectHandler);
			return NewItem;
		}

		private TelvidexTheme UpdateTheme()
		{
			return new TelvidexTheme();
		}

		/// <summary>
		/// Only sets the shared flag. The colours change at the next OnDrawItem of any item.
		/// </summary>
		public static void UpdateMenuColors()
		{
			doColorUpdate = true;
		}

		private void DoUpdateMenuColors()
		{
			TelvidexTheme = UpdateTheme();
			doColorUpdate = false;
		}

		protected override void OnMeasureItem(MeasureItemEventArgs e)
		{
			base.OnMeasureItem(e);

			// Turns the Shortcut value into display text. Modifier bits are tested first, then the
			// low byte is read as the key code.
			if (Shortcut != 0)
			{
				String keyCode = "";
				int key = (int)Shortcut;
				int lowbyte = key & 0xFF;

				// These are the Control, Shift and Alt bits of Keys. They are emitted in the order
				// Ctrl, Shift, Alt.
				if ((0x00020000 & key) > 0)
				{
					keyCode = keyCode + "Ctrl+";
				}

				if ((0x00010000 & key) > 0)
				{
					keyCode = keyCode + "Shift+";
				}

				if ((0x00040000 & key) > 0)
				{
					keyCode = keyCode + "Alt+";
				}

				// Key codes 0x70 to 0x7B are F1 to F12. For example, CtrlF5 has low byte 0x74, and
				// 0x74 − 0x70 + 1 = 5 gives "Ctrl+F5".
				if (lowbyte >= 0x70 && lowbyte <= 0x7b)
				{
					keyCode = keyCode + "F" + (lowbyte - 0x70 + 1).ToString();
				}
				else if ((Keys)lowbyte == Keys.Delete)
				{
					keyCode = keyCode + "Del";
				}
				else
				{
					// Letter and digit key codes equal their character codes, so CtrlA gives
					// "Ctrl+A".
					keyCode = keyCode + (char)lowbyte;
				}

				// Assigned during measuring, so a ShortcutText set by hand is replaced whenever
				// the item has a Shortcut.
				shortcuttext = keyCode;
			}

			if (Text == "-")
			{
				e.ItemHeight = 8;
				e.ItemWidth = 4;
				return;
			}

			// Top-level items sit directly on the main menu bar. They show no shortcut and get a
			// width based on text alone.
			bool toplevel = Parent == Parent.GetMainMenu();
			String shortcuttext2 = shortcuttext;

			if (toplevel)
			{
				shortcuttext2 = "";
			}

			int textWidth = (int)e.Graphics.MeasureString(Text + shortcuttext2, SystemInformation.MenuFont).Width;
			int margin = 4;
			e.ItemHeight = SystemInformation.MenuHeight + margin;

			if (toplevel)
			{
				// A top-level width is the text width less 5 px. A submenu item is at least 160 px
				// wide, or otherwise text width plus 50 px; for example, 130 px of text gives 180.
				e.ItemWidth = textWidth - 5;
			}
			else
			{
				e.ItemWidth = Math.Max(160, textWidth + 50);
			}

			itemHeight = e.ItemHeight;
		}

		/// <summary>
		/// The background is painted first, then the text or separator, then the check mark and the
		/// icon on top.
		/// </summary>
		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			// Applies any pending colour refresh before the theme is read.
			if (doColorUpdate)
			{
				DoUpdateMenuColors();
			}

			base.OnDrawItem(e);
			Graphics g = e.Graphics;
			Rectangle bounds = e.Bounds;
			bool selected = (e.State & DrawItemState.Selected) > 0;
			bool toplevel = Parent == Parent.GetMainMenu();
			bool hasicon = Icon != null;
			bool enabled = Enabled;

			DrawBackground(g, bounds, e.State, toplevel, hasicon, enabled);

			if (Text == "-")
			{
				DrawSeparator(g, bounds);
			}
			else
			{
				DrawMenuText(g, bounds, Text, shortcuttext, Enabled, toplevel, e.State);
			}

			// A checked item gets a check mark; an icon drawn over it keeps the mark's border, and
			// a radio-check item's icon is itself the mark.
			if (Checked && !(hasicon && RadioCheck))
			{
				DrawCheckmark(g, bounds, selected);
			}

			if (hasicon)
			{
				DrawIcon(g, Icon, bounds, selected, Enabled, Checked, RadioCheck);
			}
		}

		public void DrawCheckmark(Graphics g, Rectangle bounds, bool selected)
		{
			// Uses the static measured height, not bounds.Height. With a height of 22 and a 26 px
			// stripe, the glyph sits 3 px down and 5 px in.
			int y = bounds.Top + (itemHeight - BITMAP_SIZE) / 2;
			int x = bounds.Left + (STRIPE_WIDTH - BITMAP_SIZE) / 2;

			ControlPaint.DrawMenuGlyph(g, new Rectangle(x, y, BITMAP_SIZE, BITMAP_SIZE), MenuGlyph.Checkmark);
			g.DrawRectangle (new Pen (TelvidexTheme.BorderColor), x - 1, y - 1, BITMAP_SIZE + 1, BITMAP_SIZE + 1);
		}

		public void DrawIcon(Graphics g, Image icon, Rectangle bounds, bool selected, bool enabled, bool ischecked, bool radiocheck)
		{
			int y = bounds.Top + (itemHeight - BITMAP_SIZE) / 2;
			int x = bounds.Left + (STRIPE_WIDTH - BITMAP_SIZE) / 2;

			// An enabled radio-check item shows its icon only when checked. A plain item gets a
			// dark copy under a copy shifted up-left when selected. A disabled item gets a greyed
			// image.
			if (enabled)
			{
				if (radiocheck)
				{
					if (ischecked)
					{
						g.DrawImage(icon, x + 1, y);
					}
				}
				else
				{
					if (selected)
					{
						ControlPaint.DrawImageDisabled(g, icon, x + 1, y, Color.Black);
						g.DrawImage(icon, x, y - 1);
					}
					else
					{
						g.DrawImage(icon, x + 1, y);
					}
				}
			}
			else
			{
				ControlPaint.DrawImageDisabled(g, icon, x + 1, y, SystemColors.HighlightText);
			}
		}

		public void DrawSeparator(Graphics g, Rectangle bounds)
		{
			int halfHeight = bounds.Y + bounds.Height / 2;
			g.DrawLine(new Pen(SystemColors.ControlDark), bounds.X + iconSize + 7, halfHeight, bounds.X + bounds.Width - 2, halfHeight);
		}

		public void DrawBackground(Graphics g, Rectangle bounds, DrawItemState state, bool toplevel, bool hasicon, bool enabled)
		{
			bool selected = (state & DrawItemState.Selected) > 0;
			// The rounded outline is inset 2 px on the right and 1 px at the bottom. Only enabled,
			// highlighted submenu items use it.
			Point[] pa = TelvidexTheme.CreateRoundedButton(bounds.X, bounds.Y, bounds.X + bounds.Width - 2, bounds.Y + bounds.Height - 1);

			if (selected || ((state & DrawItemState.HotLight) > 0))
			{
				// A selected top-level item is filled with the stripe colour and given a flat
				// border on its left, top and right sides.
				if (toplevel && selected) 
				{
					g.FillRectangle(new SolidBrush(TelvidexTheme.StripeColor), bounds);
					ControlPaint.DrawBorder3D(g, bounds.Left, bounds.Top, bounds.Width - 1, bounds.Height, Border3DStyle.Flat, Border3DSide.Left | Border3DSide.Top | Border3DSide.Right);
				} 
				else 
				{
					if (enabled) 
					{
						// Smoothing is raised only around the polygon and then reset, so later
						// drawing on the same Graphics is unaffected.
						g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
						g.FillPolygon(new SolidBrush(TelvidexTheme.SelectionColor), pa);
						g.DrawPolygon (new Pen (TelvidexTheme.BorderColor), pa);
						g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
					}
					else 
					{
						// A highlighted but disabled submenu item is painted like an idle one: the
						// stripe first, then the background over everything right of the stripe.
						g.FillRectangle(new SolidBrush(TelvidexTheme.StripeColor), bounds);
						bounds.X = bounds.X + STRIPE_WIDTH;
						bounds.Width = bounds.Width - STRIPE_WIDTH;
						g.FillRectangle(new SolidBrush(TelvidexTheme.BackgroundColor), bounds);
					}
				}
			}
			else
			{
				if (toplevel == false) 
				{
					g.FillRectangle(new SolidBrush(TelvidexTheme.StripeColor), bounds);
					bounds.X = bounds.X + STRIPE_WIDTH;
					bounds.Width = bounds.Width - STRIPE_WIDTH;
					g.FillRectangle(new SolidBrush(TelvidexTheme.BackgroundColor), bounds);
				}
				else
				{
					g.FillRectangle(SystemBrushes.Control, bounds);
				}
			}
		}

		public void DrawMenuText(Graphics g, Rectangle bounds, string text, string shortcut, bool enabled, bool toplevel, DrawItemState state)
		{
			StringFormat singleline = new StringFormat();
			singleline.HotkeyPrefix = ((state & DrawItemState.NoAccelerator) > 0) ? System.Drawing.Text.HotkeyPrefix.Hide : System.Drawing.Text.HotkeyPrefix.Show;

			// Top-level text is centred and loses its first '&', so "&File" is drawn as "File".
			if (toplevel) 
			{
				int index = text.IndexOf("&");

				if (index != -1) 
				{
					text = text.Remove(index, 1);
				}
			}

			int textwidth = (int)g.MeasureString(text, SystemInformation.MenuFont).Width;
			// Submenu text starts at iconSize + 10. With 16 px icons that is 31 px, which is 5 px
			// past the 26 px stripe.
			int x = toplevel ? bounds.Left + (bounds.Width - textwidth) / 2 : bounds.Left + iconSize + 10;
			int margin = 4;

			if (toplevel) 
			{
				margin = 2;
			}
			int y = bounds.Top + margin;

			Brush textBrush = null;

			if (!enabled)
			{
				textBrush = new SolidBrush(SystemColors.GrayText);
			}
			else
			{
				textBrush = new SolidBrush(SystemColors.MenuText);
			}

			g.DrawString(text, SystemInformation.MenuFont, textBrush, x, y, singleline);

			if (!toplevel) 
			{
				// Right-to-left drawing makes x = bounds.Width − 10 the right end of the shortcut,
				// so shortcuts line up on the right.
				singleline.FormatFlags = singleline.FormatFlags | StringFormatFlags.DirectionRightToLeft;
				g.DrawString (shortcut, SystemInformation.MenuFont, textBrush, bounds.Width - 10, bounds.Top + margin, singleline);
			}
		}
	}
}
