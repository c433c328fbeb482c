/*
 * Wraps a WinForms ColumnHeader as a collection item. A new column starts 50 pixels wide. If its
 * collection is owned by a TListView, the column joins that view's columns at once, so later
 * Caption and Width changes show directly in the control.
 */
using System;
using System.ComponentModel;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>A column of a report-style TListView, as the form file lists it under Columns.</summary>
    [TUnitName("Elrevia.Vcl.ComCtrls")]
    public class TListColumn : TCollectionItem {
        internal readonly System.Windows.Forms.ColumnHeader FHeader = new System.Windows.Forms.ColumnHeader();

        public TListColumn(TCollection Collection) : base(Collection) {
            FHeader.Width = 50;
            TListView view = Collection == null ? null : Collection.Owner as TListView;
            if (view != null) {
                view.View.Columns.Add(FHeader);
            }
        }

        public string Caption { get { return FHeader.Text; } set { FHeader.Text = value ?? ""; } }
        public int Width { get { return FHeader.Width; } set { FHeader.Width = value; } }
    }
}
