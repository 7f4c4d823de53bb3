#region Using directives
using System;
using System.Collections;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
#endregion

namespace PowerRenamer.UI
{
	public class ListViewSorter : IComparer
	{
		#region Win32 SendMessage
		[DllImport("user32",CharSet=CharSet.Auto)]
		static extern IntPtr SendMessage(IntPtr Handle,int msg,IntPtr wParam,IntPtr lParam);

		[DllImport("user32",CharSet=CharSet.Auto,EntryPoint="SendMessage")]
		static extern IntPtr SendMessage2(IntPtr Handle,int msg,IntPtr wParam,HDITEM lParam);
		#endregion

		#region Sorting structures
		/// <summary>
		/// Per-column sort state; sortIndex equal to maxSortIndex means the column is not part of
		/// the current sort.
		/// </summary>
		private class SortColumnInfo
		{
			public const int maxSortIndex=9999;
			public int column=0;
			public int sortIndex=maxSortIndex;
			public bool ascending=true;
			public ListViewCompareType type=ListViewCompareType.None;

			public SortColumnInfo(int column,ListViewCompareType type)
			{
				this.column=column;
				this.type=type;
			}
		}

		[StructLayout( LayoutKind.Sequential )]
		private class HDITEM
		{
			public int mask;
			public int cxy=0;
			[MarshalAs( UnmanagedType.LPTStr )]

			public string pszText;
			public IntPtr hbm;
			public int cchTextMax;
			public int fmt;
			public int lParam=0;
			public int iImage=0;
			public int iOrder=0;
		}
		#endregion

		#region Properties
		private Form form=null;
		public Form ParentForm
		{
			get{return form;}
			set{form=value;}
		}

		private bool enabled=true;
		public bool Enabled
		{
			get{return enabled;}
			set{enabled=value;}
		}

		#endregion

		#region Class vars
		private SortColumnInfo[] columns=null;
		private SortedList sortedColumns=null;
		private Bitmap upBM=null;
		private Bitmap downBM=null;
		#endregion

		/// <summary>
		/// Index i of compareTypes describes list column i, so the array must follow the order the
		/// columns were added.
		/// </summary>
		public void SetColumns(ListViewCompareType[] compareTypes)
		{
			columns=new SortColumnInfo[compareTypes.Length];
			for(int tLoop=0;tLoop<compareTypes.Length;tLoop++)
				columns[tLoop]=new SortColumnInfo(tLoop,compareTypes[tLoop]);
		}

		public void SortColumn(ListView listView, int column)
		{
			SortColumn(listView,column,false);
		}

		public void SortColumn(ListView listView, int column,bool addColumn)
		{
			if(!enabled)
				return;

			if(form!=null)form.Cursor=Cursors.WaitCursor;

			//if the columns have not been set
			//we will make the guess that all columns are strings
			if(columns==null)
			{
				columns=new SortColumnInfo[listView.Columns.Count];
				for(int tLoop=0;tLoop<listView.Columns.Count;tLoop++)
					columns[tLoop]=new SortColumnInfo(tLoop,ListViewCompareType.String);
			}

			//`the requested column is not sortable dude!
			if(columns[column].type==ListViewCompareType.None)
			{
				if(form!=null)form.Cursor=Cursors.Default;
				return;
			}

			//get the current highest sortIndex
			int highSortIndex=0;
			for(int tLoop=0;tLoop<columns.Length;tLoop++)
			{
				// A plain click drops every other column and makes this one the only key, at
				// sortIndex 1.
				if(!addColumn)
				{
					if(tLoop!=column)
						columns[tLoop].sortIndex=SortColumnInfo.maxSortIndex;
					else
					{
						// A column newly brought into the sort starts ascending; clicking it again
						// while it is sorted flips direction.
						columns[tLoop].ascending=columns[tLoop].sortIndex==SortColumnInfo.maxSortIndex?true:!columns[tLoop].ascending;
						columns[tLoop].sortIndex=1;
					}
				}
				else
				{
					// With Ctrl held the clicked column keeps its place if already sorted, else it
					// joins after the highest key, e.g. keys 1 and 2 in use gives it 3.
					if(tLoop==column)
						columns[tLoop].ascending=columns[tLoop].sortIndex==SortColumnInfo.maxSortIndex?true:!columns[tLoop].ascending;

					if(columns[tLoop].sortIndex!=SortColumnInfo.maxSortIndex)
					{
						if(highSortIndex < columns[tLoop].sortIndex)
							highSortIndex=columns[tLoop].sortIndex;
					}
				}
			}

			//set the target column sortIndex
			if(columns[column].sortIndex==SortColumnInfo.maxSortIndex)
				columns[column].sortIndex=highSortIndex+1;

			//create a sorted list of columns
			sortedColumns=new SortedList();
			foreach(SortColumnInfo cInfo in columns)
			{
				if(cInfo.sortIndex!=SortColumnInfo.maxSortIndex)
					sortedColumns.Add(cInfo.sortIndex,cInfo);
			}

			//Set the ListView controls Sorter property to this class
			//if not already set.
			//all the real Sorting takes place in the private method Compare(Obj1,Obj2) below...
			if(listView.ListViewItemSorter!=this)
				listView.ListViewItemSorter=this;
			else
				listView.Sort();

			if(form!=null)form.Cursor=Cursors.Default;
		}
		/// <summary>
		/// Draws the up or down arrow bitmap into each header item of a sorted column through
		/// header messages.
		/// </summary>
		private void SetIcons(ListView listView)
		{
			int  HDI_TEXT               =0x0002;
			int  HDI_FORMAT             =0x0004;
			int  HDI_BITMAP             =0x0010;
			int  HDF_BITMAP_ON_RIGHT    =0x1000;
			int  HDF_BITMAP             =0x2000;
			int  HDF_STRING             =0x4000;
			int  HDM_FIRST              =0x1200;                 // Header messages
			int  HDM_GETITEM            =HDM_FIRST+11;
			int  HDM_SETITEM            =HDM_FIRST+12;
			int  LVM_FIRST              =0x1000;         // List messages
			int  LVM_GETHEADER          =LVM_FIRST+31;


			IntPtr hWnd=SendMessage(listView.Handle,LVM_GETHEADER,IntPtr.Zero,IntPtr.Zero);

			if(!hWnd.Equals(IntPtr.Zero))
			{
				if(upBM==null)
				{
					upBM=GetBitmap(true);
					downBM=GetBitmap(false);
				}

				HDITEM hdi=new HDITEM();
				hdi.mask= HDI_FORMAT | HDI_BITMAP | HDI_TEXT ;
				// Buffer length reported with HDM_GETITEM; pszText is then replaced with the
				// column's own caption before HDM_SETITEM.
				hdi.cchTextMax=255;

				for(int tLoop=0;tLoop<listView.Columns.Count;tLoop++)
				{
					if( SendMessage2(
						hWnd,
						HDM_GETITEM,
						new IntPtr( tLoop ),
						hdi).ToInt32()>0 )
					{
						hdi.pszText=listView.Columns[tLoop].Text;
						hdi.mask=HDI_FORMAT | HDI_TEXT | HDI_BITMAP;
						hdi.hbm=IntPtr.Zero;

						//the current columns sort condition if applicable
						SortColumnInfo cInfo=columns[tLoop];
						if( cInfo.sortIndex!=SortColumnInfo.maxSortIndex)
						{
							hdi.fmt|= HDF_BITMAP | HDF_BITMAP_ON_RIGHT | HDF_STRING;

							if(cInfo.ascending)
								hdi.hbm=upBM.GetHbitmap();
							else
								hdi.hbm=downBM.GetHbitmap();
						}
						else
							hdi.fmt|=HDF_STRING;

						SendMessage2(hWnd,HDM_SETITEM,new IntPtr( tLoop ),hdi);

					}//if

				}//for
			}//if
		}
		public void OnListViewColumnClick(object sender,ColumnClickEventArgs e)
		{
			if(!enabled)
				return;

			// Holding Ctrl while clicking adds the column as a further sort key instead of
			// replacing the sort.
			bool useSearchOrder=((Control.ModifierKeys & Keys.Control)==Keys.Control);
			this.SortColumn((ListView)sender,e.Column,useSearchOrder);
		}
		/// <summary>
		/// Builds an 8 by 8 arrow drawn with light and dark system pens on the control-light
		/// background.
		/// </summary>
		private Bitmap GetBitmap(bool Ascending)
		{
			Bitmap bitmap=new Bitmap(8,8);
			Graphics g=Graphics.FromImage(bitmap);
			Pen p1 = SystemPens.ControlLightLight;
			Pen p2 = SystemPens.ControlDark;
			g.FillRectangle(SystemBrushes.ControlLight,0,0,8,8);
			if(Ascending)
			{
				g.DrawLine(p1,0,7,7,7);
				g.DrawLine(p1,7,7,4,0);
				g.DrawLine(p2,3,0,0,7);
			}
			else
			{
				g.DrawLine(p1,4,7,7,0);
				g.DrawLine(p2,3,7,0,0);
				g.DrawLine(p2,0,0,7,0);
			}
			g.Dispose();

			return bitmap;
		}
		/// <summary>
		/// Columns are compared in key order; descending keys swap the two items instead of
		/// negating the result.
		/// </summary>
		int IComparer.Compare(object item1,object item2)
		{
			ListViewItem listViewItem1=item1 as ListViewItem;
			ListViewItem listViewItem2=item2 as ListViewItem;

			// Anything that is not a ListViewItem compares equal.
			if(listViewItem1==null || listViewItem2==null)
				return 0;

			string val1,val2;
			int val=0;

			//let's loop threw the selected Column Headings in this sort (one column heading for primary level, second heading for secondary level, third for tertiary etc..)
			//in their user selected order (this is already in the right order from the column headings clicked)
			foreach(SortColumnInfo cInfo in sortedColumns.Values)
			{
				// SubItems[column] must exist on both items, so every row needs one sub-item per
				// column.
				val1=cInfo.ascending?listViewItem1.SubItems[cInfo.column].Text:listViewItem2.SubItems[cInfo.column].Text;
				val2=cInfo.ascending?listViewItem2.SubItems[cInfo.column].Text:listViewItem1.SubItems[cInfo.column].Text;
				val=	CompareItems(val1,val2,cInfo.type);
				
				//if this column mismatches by order... return the int value
				if(val!=0)
					return val;
			}

			//nothing was different... or the return would have bluffed out earlier
			return 0;
		}

		/// <summary>
		/// Empty text sorts before any non-empty text regardless of column type.
		/// </summary>
		private int CompareItems(string item1,string item2,ListViewCompareType type)
		{
			//empty - empty - return yourself a 0
			if(item1.Length==0 && item2.Length==0)
				return 0;
			
			//empty - alpha - return -1
			if(item1.Length==0)
				return -1;

			//alpha - empty - return 1
			if(item2.Length==0)
				return 1;

			//if the column is supposed to be file size
			//then remove all nonNumeric chars in the strings before comparing
				Regex r;
			if(type==ListViewCompareType.FileSize)
			{
				// Stripping every non-digit turns "1,234 KB" into "1234" so size text parses as a
				// number.
				r=new Regex(@"\D",RegexOptions.Compiled);
				item1=r.Replace(item1,"");
				item2=r.Replace(item2,"");
			}

			//now do all the comparing...
			switch(type)
			{
				case ListViewCompareType.FileSize:
					// Subtraction of two ints; values over int range throw in Convert.ToInt32.
					return Convert.ToInt32(item1) - Convert.ToInt32(item2);
				case ListViewCompareType.Integer:
					return Convert.ToInt32(item1) - Convert.ToInt32(item2);
				case ListViewCompareType.Float:
					return Convert.ToDouble(item1).CompareTo(Convert.ToDouble(item2));
				case ListViewCompareType.Date:
					// Parses with the current culture, matching the short date and time text
					// written by the list.
					return DateTime.Compare(Convert.ToDateTime(item1),Convert.ToDateTime(item2));
				case ListViewCompareType.String:
					return item1.CompareTo(item2);
			}

			//no compare type
			return 0;
		}
	}
}
