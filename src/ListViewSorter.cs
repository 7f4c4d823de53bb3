/*
 * Sorts ListView rows by one or more columns. A column click calls SortColumn, which updates each
 * column's sort position and direction, rebuilds a SortedList of the active columns in key order
 * and makes the ListView re-sort with this object as its comparer. Compare then walks those
 * columns in order, comparing the two cells as each column's declared type, and the first non-zero
 * result decides. ParentForm must be set before sorting, because the cursor is changed on it.
 */
using System;
using System.Text.RegularExpressions;
using System.Collections;
using System.Windows.Forms;


namespace PowerRenamer
{
	/// <summary>
	/// How a column's text is compared when the list is sorted by it.
	/// </summary>
	public enum ListViewCompareType { None, String, Integer, Float, Date, FileSize }

	public class ListViewSorter : IComparer
	{		
		/// <summary>
		/// Sort state per column number, from SetColumns or, if that was never called, built as
		/// all-String on the first sort.
		/// </summary>
		private SortColumnInfo[] columns=null;
		private SortedList sortedColumns=null;

		private class SortColumnInfo
		{
			public int column=0;
			/// <summary>
			/// 9999 marks a column outside the current sort; active columns hold 1, 2, 3 and so on
			/// in key order.
			/// </summary>
			public int sortIndex=SortColumnInfo.maxSortIndex;
			public bool ascending=true;
			public ListViewCompareType type=ListViewCompareType.None;
			public const int maxSortIndex=9999;
			public SortColumnInfo(int column, ListViewCompareType type)
			{
				this.column=column;
				this.type =type;
			}
		}

		private System.Windows.Forms.Form form;
		public System.Windows.Forms.Form ParentForm
		{
			get { return form; }
			set { form=value;  }
		}

		public void SetColumns(ListViewCompareType[] compareTypes)
		{
			columns= new SortColumnInfo[compareTypes.Length];
			for(int i=0;i<compareTypes.Length;i++)
				columns[i]= new SortColumnInfo(i,compareTypes[i]);
		}

		public void SortColumn(ListView listView, int column)
		{
			SortColumn(listView, column, false);
		}

		public void SortColumn(ListView listView, int column, bool addColumn)
		{
			form.Cursor=Cursors.WaitCursor;
			if(columns == null)
			{
				columns = new SortColumnInfo[listView.Columns.Count];
				for(int i=0;i<listView.Columns.Count;i++)
					columns[i]= new SortColumnInfo(i,ListViewCompareType.String);
			}
			// Columns typed None ignore clicks and leave the order unchanged.
			if(columns[column].type == ListViewCompareType.None)
			{
				form.Cursor=Cursors.Default;
				return;
			}

			int maxSortIndex=0;
			for(int i=0; i<columns.Length; ++i)
			{
				if(!addColumn)
				{
					if(i != column)
						columns[i].sortIndex=SortColumnInfo.maxSortIndex;
					else
					{
						// A column already in the sort flips direction, and a new one starts
						// ascending; it then becomes the only key, at index 1.
						columns[i].ascending= (columns[i].sortIndex != SortColumnInfo.maxSortIndex)? !columns[i].ascending : true;
						columns[i].sortIndex=1;
					}
				}
				else
				{
					if(i == column)
						columns[i].ascending= (columns[i].sortIndex != SortColumnInfo.maxSortIndex)? !columns[i].ascending : true;	
					// Shift-click keeps the existing keys and finds the highest index. With col 2
					// at 1, shift-clicking col 0 gives it index 2, and shift-clicking col 2 again
					// only flips it.
					if( (columns[i].sortIndex != SortColumnInfo.maxSortIndex) && (maxSortIndex < columns[i].sortIndex)) 
						maxSortIndex=columns[i].sortIndex;
				}
			}
			if(columns[column].sortIndex == SortColumnInfo.maxSortIndex)
				columns[column].sortIndex=maxSortIndex+1;

			// Keyed by sort index, so Values come out from first key to last; indices are unique,
			// as Add requires.
			sortedColumns= new SortedList();
			foreach (SortColumnInfo info in columns)
			{
				if(info.sortIndex!= SortColumnInfo.maxSortIndex) 
					sortedColumns.Add(info.sortIndex,info);
			}

			// Assigning the sorter makes the ListView sort; once it is assigned, Sort has to be
			// called directly.
			if(listView.ListViewItemSorter!=this)
				listView.ListViewItemSorter=this;
			else
				listView.Sort();
			form.Cursor=Cursors.Default;
		}

		public void OnListViewColumnClick(object sender, ColumnClickEventArgs e)
		{
			bool shift=(Control.ModifierKeys & Keys.Shift) ==Keys.Shift;
			SortColumn((ListView)sender,e.Column,shift);
		}

		int IComparer.Compare(object item1, object item2)
		{
			ListViewItem lvi1 = item1 as ListViewItem;
			ListViewItem lvi2 = item2 as ListViewItem;
			if(lvi1 == null || lvi2 == null){return 0;}
			string strA,strB;
			int result=0;
			foreach (SortColumnInfo info in sortedColumns.Values)
			{
				// Descending order comes from swapping the operands.
				strA = info.ascending ? lvi1.SubItems[info.column].Text : lvi2.SubItems[info.column].Text;
				strB = info.ascending ? lvi2.SubItems[info.column].Text : lvi1.SubItems[info.column].Text;
				result= CompareItems(strA,strB,info.type);
				if(result !=0) 
					return result;
			}
			return 0;
		}

		private int CompareItems(string item1, string item2, ListViewCompareType type)
		{
			// Empty cells sort before filled ones and are never parsed.
			if(item1.Length == 0 && item2.Length == 0) return 0;
			if(item1.Length == 0) return -1;
			if(item2.Length == 0) return 1;
			if(type == ListViewCompareType.FileSize) 
			{
				// Drops every non-digit, so "1,024 KB" compares as 1024.
				Regex regex = new Regex(@"\D",RegexOptions.IgnoreCase);
				item1=regex.Replace(item1,"");
				item2=regex.Replace(item2,"");
			}
			switch(type)
			{
				case ListViewCompareType.FileSize:
					return (Convert.ToInt32(item1) - Convert.ToInt32(item2));
				case ListViewCompareType.Integer:
					return (Convert.ToInt32(item1) - Convert.ToInt32(item2));
				case ListViewCompareType.Float:
					return Convert.ToDouble(item1).CompareTo(Convert.ToDouble(item2));
				case ListViewCompareType.Date:
					return DateTime.Compare(Convert.ToDateTime(item1),Convert.ToDateTime(item2));
				case ListViewCompareType.String:
					return item1.CompareTo(item2);
			}
			return 0;
		}
	}
}
