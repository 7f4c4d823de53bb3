/*
 * Owner-drawn combo box that draws each TelvidexComboBoxItem with its ImageList image to the left
 * of its text and draws any other item by its ToString text.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace PowerRenamer
{
	#region class TelvidexComboBox
	class TelvidexComboBox : ComboBox
	{
		private ImageList imageList;

		#region Constructor
		public TelvidexComboBox() : base()
		{
 
            // Without owner drawing, OnDrawItem would not be called.
            this.DrawMode = DrawMode.OwnerDrawFixed;
        }  
		#endregion 

		#region ImageList
		public ImageList ImageList 
		{
            
			set 
			{
                
				imageList = value; 
			} 
			get 
			{	
						
				return imageList; 
			}
		}

		#endregion 

		#region protected override void OnDrawItem
		protected override void OnDrawItem(DrawItemEventArgs ea)
		{
			ea.DrawBackground(); 
			ea.DrawFocusRectangle();

			//
			// If the TelvidexComboBoxItem does not implement an image index, we just invoke the
			// draw string method.
			//
			TelvidexComboBoxItem item;
			Size sz = new Size(0,0);

			try
			{	
				// With no ImageList set this access throws and the error is ignored, so the text
				// offset stays zero.
				sz = imageList.ImageSize;
			}
			catch{}

			Rectangle r = ea.Bounds;
			SolidBrush brush = new SolidBrush(ea.ForeColor);

			try
			{
				// Items that are not TelvidexComboBoxItem fail this cast and fall through to drawing
				// their ToString text.
				item =(TelvidexComboBoxItem)this.Items[ea.Index];
				if(item.ImageIndex != -1)
				{
					imageList.Draw(ea.Graphics, r.Left, r.Top, item.ImageIndex);
					ea.Graphics.DrawString(item.Text, ea.Font, brush, r.Left + sz.Width, r.Top);
				}
				else 
				{
					ea.Graphics.DrawString(item.Text, ea.Font, brush, r.Left, r.Top);
				}
			}
			catch(Exception ex)
			{
				// An index of -1 means there is no item to draw, so the control's own Text is
				// drawn instead.
				if(ea.Index != -1)
				{
					ea.Graphics.DrawString(Items[ea.Index].ToString(), ea.Font, brush, r.Left, r.Top);
				}
				else
				{
					ea.Graphics.DrawString(this.Text, ea.Font, brush, r.Left, r.Top);
				}
			}
			brush.Dispose();
			base.OnDrawItem (ea);
		}
		#endregion
	}
	#endregion
}
