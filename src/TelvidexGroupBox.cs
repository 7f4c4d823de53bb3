/*
 * Paints a group box as its caption followed by one horizontal rule at half the font height,
 * without calling the base painting. The caption's measured width decides where the rule begins or
 * ends, and FlatStyle chooses the rule's look.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PowerRenamer
{
	public class TelvidexGroupBox : GroupBox
	{
		public TelvidexGroupBox()
		{
		}
		
		protected override void OnPaint(PaintEventArgs e)
		{
			StringFormat StringF = new StringFormat();
			StringF.Trimming = StringTrimming.Character;
			StringF.Alignment = StringAlignment.Near;
			
			if (RightToLeft == RightToLeft.Yes)
			{
				StringF.FormatFlags = StringF.FormatFlags | StringFormatFlags.DirectionRightToLeft;
			}
			
			SizeF TextRect = e.Graphics.MeasureString(Text, Font, ClientRectangle.Size, StringF);
			Brush Brush;
			
			if (Enabled)
			{
				Brush = new SolidBrush(ForeColor);
				e.Graphics.DrawString(Text, Font, Brush, ClientRectangle, StringF);
				Brush.Dispose();
			}
			else
			{
				ControlPaint.DrawStringDisabled(e.Graphics, Text, Font, BackColor, ClientRectangle, StringF);
			}
			
			Pen LightPen = new Pen(ControlPaint.LightLight(BackColor), SystemInformation.BorderSize.Height);
			Pen DarkPen = new Pen(ControlPaint.Dark(BackColor), SystemInformation.BorderSize.Height);
			
			Point left = new Point(ClientRectangle.Left, ClientRectangle.Top + (int)(Font.Height / 2f));
			Point right = new Point(ClientRectangle.Right, ClientRectangle.Top + (int)(Font.Height / 2f));
			
			// In left-to-right layout the rule starts after the caption; in right-to-left layout
			// it runs from the left edge and stops before the caption.
			if (RightToLeft != RightToLeft.Yes)
			{
				left.X = left.X + (int)TextRect.Width;
			}
			else
			{
				right.X = right.X - (int)TextRect.Width;
			}
			
			// Flat draws one dark line, Popup draws nothing, and any other style draws a dark line
			// with a light line beneath it for an etched look.
			if (FlatStyle == FlatStyle.Flat)
			{
				e.Graphics.DrawLine(DarkPen, left, right);
			}
			else if (FlatStyle != FlatStyle.Popup)
			{
				e.Graphics.DrawLine(DarkPen, left, right);
				left.Offset(0, (int)Math.Ceiling((SystemInformation.BorderSize.Height / 2f)));
				right.Offset(0, (int)Math.Ceiling((SystemInformation.BorderSize.Height / 2f)));
				e.Graphics.DrawLine(LightPen, left, right);
			}
			
			LightPen.Dispose();
			DarkPen.Dispose();
		}
	}
}
