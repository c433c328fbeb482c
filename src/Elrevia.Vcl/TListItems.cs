/*
 * Exposes the rows of a WinForms ListView as TListItem wrappers. Add creates a wrapper and inserts
 * its window item, and the indexer recovers the wrapper from each window item's Tag, so every row
 * needs a TListItem Tag. Delete and Clear act on the window items directly.
 */
using System;
using System.ComponentModel;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>The rows of a TListView.</summary>
    [TUnitName("Elrevia.Vcl.ComCtrls")]
    public class TListItems {
        readonly System.Windows.Forms.ListView FView;

        internal TListItems(System.Windows.Forms.ListView AView) {
            FView = AView;
        }

        public int Count { get { return FView.Items.Count; } }

        public TListItem this[int Index] { get { return (TListItem)FView.Items[Index].Tag; } }

        public TListItem Add() {
            TListItem item = new TListItem();
            FView.Items.Add(item.FItem);
            return item;
        }

        public void Delete(int Index) {
            FView.Items.RemoveAt(Index);
        }

        public void Clear() {
            FView.Items.Clear();
        }
    }
}
