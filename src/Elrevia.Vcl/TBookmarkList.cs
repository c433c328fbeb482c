/*
 * Keeps a grid's selected rows as bookmark strings sorted in the dataset's own order, so Find can
 * binary-search them through Compare. Find remembers its last query, and Changed drops that memory
 * and raises OnChange after each change to the list. CurrentRow throws unless the link is marked
 * active, and switching the link empties the list.
 */
using System;
using System.Collections.Generic;
using Elrevia.Delphi;

namespace Elrevia.Vcl
{
	/// <summary>The rows a multi-select grid has selected, kept as sorted bookmarks of the linked dataset.</summary>
	[TUnitName("Elrevia.Vcl.DBGrids")]
	public class TBookmarkList : IDisposable
	{
		internal List<string> FList = new List<string>();
		internal TDataLink FLink;
		internal string FCache = "";
		internal int FCacheIndex;
		internal bool FCacheFind;
		internal bool FLinkActive;
		internal TNotifyEvent FOnChange;

		public TBookmarkList(TDataLink ALink)
		{
			FLink = ALink;
		}

		public virtual void Dispose()
		{
			Clear();
		}

		internal TDataSet DataSet
		{
			get { return FLink.DataSource.DataSet; }
		}

		public TNotifyEvent OnChange
		{
			get { return FOnChange; }
			set { FOnChange = value; }
		}

		internal void Changed()
		{
			// Inserts and removals shift indexes, so the remembered Find result has to be
			// discarded.
			FCache = "";
			FCacheIndex = -1;
			if (FOnChange != null)
			{
				FOnChange(this);
			}
		}

		public int Count
		{
			get { return FList.Count; }
		}

		public string this[int Index]
		{
			get { return FList[Index]; }
		}

		public void Clear()
		{
			if (FList.Count > 0)
			{
				FList.Clear();
				Changed();
			}
		}

		/// <summary>Orders two bookmarks through the dataset.</summary>
		public int Compare(string Item1, string Item2)
		{
			// Each bookmark string becomes unmanaged memory for CompareBookmarks and is released
			// in finally, even when the comparison throws.
			IntPtr b1 = TDataSet.BookmarkStrToPtr(Item1);
			IntPtr b2 = TDataSet.BookmarkStrToPtr(Item2);
			try
			{
				return DataSet.CompareBookmarks(b1, b2);
			}
			finally
			{
				System.Runtime.InteropServices.Marshal.FreeHGlobal(b1);
				System.Runtime.InteropServices.Marshal.FreeHGlobal(b2);
			}
		}

		public string CurrentRow()
		{
			if (!FLinkActive)
			{
				throw new EInvalidOperation("Bookmark list not active");
			}
			return DataSet.Bookmark;
		}

		/// <summary>True when Item is in the list; Index is where it is or would go.</summary>
		public bool Find(string Item, ref int Index)
		{
			// A repeat query for the same bookmark skips the search; FCacheIndex of -1 means
			// nothing is remembered.
			if (Item == FCache && FCacheIndex >= 0)
			{
				Index = FCacheIndex;
				return FCacheFind;
			}
			int low = 0;
			int high = FList.Count - 1;
			bool result = false;
			while (low <= high)
			{
				int mid = (low + high) / 2;
				int cmp = Compare(FList[mid], Item);
				if (cmp < 0)
				{
					low = mid + 1;
				}
				else
				{
					// For sorted bookmarks A, B, D, searching C ends with low 2, the insert point;
					// a match sets low to mid and high below it, ending the loop at the matching
					// entry.
					high = mid - 1;
					if (cmp == 0)
					{
						result = true;
						low = mid;
					}
				}
			}
			Index = low;
			FCache = Item;
			FCacheIndex = low;
			FCacheFind = result;
			return result;
		}

		public bool CurrentRowSelected
		{
			get
			{
				int index = 0;
				return Find(CurrentRow(), ref index);
			}
			set
			{
				string current = CurrentRow();
				int index = 0;
				bool found = Find(current, ref index);
				if (found == value)
				{
					return;
				}
				if (value)
				{
					// The index from Find is the sorted insert point, so inserting there keeps the
					// list ordered for later searches.
					FList.Insert(index, current);
				}
				else
				{
					FList.RemoveAt(index);
				}
				Changed();
			}
		}

		/// <summary>Deletes the selected records from the dataset.</summary>
		public void Delete()
		{
			DataSet.DisableControls();
			try
			{
				// Walks backwards so that RemoveAt does not shift the entries still to be visited.
				for (int i = FList.Count - 1; i >= 0; i--)
				{
					DataSet.Bookmark = FList[i];
					DataSet.Delete();
					FList.RemoveAt(i);
				}
			}
			finally
			{
				DataSet.EnableControls();
			}
			Changed();
		}

		public void LinkActive(bool Value)
		{
			Clear();
			FLinkActive = Value;
		}
	}
}
