// Stands in for DevExpress ASP.NET's ASPxGridView (served by no registry): renders the rows of its data source a page
// at a time (columns from the markup, else every column of the table), keeps the focused row (a click on a row
// focuses it; the page's next postback carries it), pages by postback, and raises the cell, display-text and
// command-button events the pages handle.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Collections.Specialized;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DevExpress.Web
{
    public class GridViewColumn
    {
        public string Caption { get; set; }
        public bool Visible { get; set; } = true;
        public int VisibleIndex { get; set; }
        public Unit Width { get; set; }
    }

    public class GridViewDataColumn : GridViewColumn
    {
        public string FieldName { get; set; }
        public GridViewDataColumnPropertiesBase PropertiesTextEdit { get; } = new GridViewDataColumnPropertiesBase();
    }

    public class GridViewDataColumnPropertiesBase
    {
        public string DisplayFormatString { get; set; }
    }

    public class GridViewDataTextColumn : GridViewDataColumn { }
    public class GridViewDataDateColumn : GridViewDataColumn { }
    public class GridViewCommandColumn : GridViewColumn { }

    public class GridViewColumnCollection : List<GridViewColumn> { }

    public class ASPxGridViewPagerSettings
    {
        public int PageSize { get; set; } = 10;
    }

    public enum ColumnCommandButtonType { Edit, New, Delete, Select, Update, Cancel, ClearFilter, ApplyFilter, SelectCheckbox }

    public class ASPxGridViewTableDataCellEventArgs : EventArgs
    {
        internal DataRow Row;
        public GridViewDataColumn DataColumn { get; internal set; }
        public TableCell Cell { get; internal set; }
        public int VisibleIndex { get; internal set; }
        public object CellValue { get; internal set; }
        public object KeyValue { get; internal set; }
        public object GetValue(string fieldName) => Row[fieldName];
    }

    public class ASPxGridViewColumnDisplayTextEventArgs : EventArgs
    {
        internal DataRow Row;
        public GridViewDataColumn Column { get; internal set; }
        public object Value { get; internal set; }
        public string DisplayText { get; set; }
        public int VisibleRowIndex { get; internal set; }
        public object GetFieldValue(string fieldName) => Row[fieldName];
    }

    public class ASPxGridViewCommandButtonEventArgs : EventArgs
    {
        public ColumnCommandButtonType ButtonType { get; internal set; }
        public int VisibleIndex { get; internal set; }
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
    }

    [ParseChildren(true), PersistChildren(false)]
    public class ASPxGridView : WebControl, IPostBackEventHandler, IPostBackDataHandler
    {
        DataTable table;

        public ASPxGridView() : base(HtmlTextWriterTag.Div) { }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public GridViewColumnCollection Columns { get; } = new GridViewColumnCollection();

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ASPxGridViewPagerSettings SettingsPager { get; } = new ASPxGridViewPagerSettings();

        public object DataSource { get; set; }
        public string KeyFieldName { get => (string)ViewState["KeyFieldName"]; set => ViewState["KeyFieldName"] = value; }
        public int PageIndex { get => (int?)ViewState["PageIndex"] ?? 0; set => ViewState["PageIndex"] = value; }
        public int FocusedRowIndex { get => (int?)ViewState["FocusedRowIndex"] ?? -1; set => ViewState["FocusedRowIndex"] = value; }
        public int VisibleRowCount => table?.Rows.Count ?? 0;

        public event EventHandler<ASPxGridViewTableDataCellEventArgs> HtmlDataCellPrepared;
        public event EventHandler<ASPxGridViewColumnDisplayTextEventArgs> CustomColumnDisplayText;
        public event EventHandler<ASPxGridViewCommandButtonEventArgs> CommandButtonInitialize;
        public event EventHandler FocusedRowChanged;
        public event EventHandler PageIndexChanged;

        public override void DataBind()
        {
            OnDataBinding(EventArgs.Empty);
            // Only a DataTable, a DataView or the first table of a DataSet binds here, and any
            // other source leaves the grid with no rows, whereas DevExpress binds any list or
            // enumerable of objects.
            table = DataSource as DataTable ?? (DataSource as DataView)?.ToTable() ?? (DataSource as DataSet)?.Tables[0];
            if (table != null && FocusedRowIndex >= table.Rows.Count) FocusedRowIndex = table.Rows.Count - 1;
            // Every row can be focused here and the first row is focused after binding; DevExpress
            // focuses rows only when SettingsBehavior.AllowFocusedRow is set.
            if (table != null && FocusedRowIndex < 0 && table.Rows.Count > 0) FocusedRowIndex = 0;
        }

        /// <summary>The row at the visible index (null when there is none).</summary>
        public DataRow GetDataRow(int visibleIndex) => table != null && visibleIndex >= 0 && visibleIndex < table.Rows.Count ? table.Rows[visibleIndex] : null;

        public int FindVisibleIndexByKeyValue(object key)
        {
            if (table == null || string.IsNullOrEmpty(KeyFieldName)) return -1;
            for (int i = 0; i < table.Rows.Count; i++)
                if (Convert.ToString(table.Rows[i][KeyFieldName]) == Convert.ToString(key)) return i;
            return -1;
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            Page.RegisterRequiresPostBack(this);
        }

        string FocusField => UniqueID + "$F";

        public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            if (int.TryParse(postCollection[FocusField], out int focused) && focused != FocusedRowIndex)
            {
                FocusedRowIndex = focused;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Raised on the postback that follows a row click; DevExpress raises FocusedRowChanged on
        /// the server only when SettingsBehavior.ProcessFocusedRowChangedOnServer is set.
        /// </summary>
        public void RaisePostDataChangedEvent() => FocusedRowChanged?.Invoke(this, EventArgs.Empty);

        /// <summary>"PAGE|n" shows page n.</summary>
        public void RaisePostBackEvent(string argument)
        {
            Page.ClientScript.ValidateEvent(UniqueID, argument);
            if (argument.StartsWith("PAGE|") && int.TryParse(argument.Substring(5), out int page))
            {
                PageIndex = page;
                FocusedRowIndex = page * SettingsPager.PageSize;
                PageIndexChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        IEnumerable<GridViewDataColumn> VisibleColumns() =>
            Columns.Count > 0 ? Columns.OfType<GridViewDataColumn>().Where(c => c.Visible).OrderBy(c => c.VisibleIndex)
            : table.Columns.Cast<DataColumn>().Select(c => new GridViewDataTextColumn { FieldName = c.ColumnName, Caption = c.ColumnName });

        protected override void RenderContents(HtmlTextWriter writer)
        {
            writer.Write("<input type=\"hidden\" name=\"" + FocusField + "\" id=\"" + ClientID + "_F\" value=\"" + FocusedRowIndex + "\" />");
            if (table == null) return;
            var columns = VisibleColumns().ToList();
            var grid = new Table { CssClass = "dxgvTable" };
            var header = new TableRow { TableSection = TableRowSection.TableHeader };
            foreach (var c in columns) header.Cells.Add(new TableHeaderCell { Text = HttpUtility.HtmlEncode(c.Caption ?? c.FieldName) });
            grid.Rows.Add(header);
            int size = Math.Max(1, SettingsPager.PageSize), first = PageIndex * size;
            for (int i = first; i < Math.Min(first + size, table.Rows.Count); i++)
            {
                DataRow row = table.Rows[i];
                var tr = new TableRow();
                tr.Attributes["data-index"] = i.ToString();
                tr.Attributes["onclick"] = "document.getElementById('" + ClientID + "_F').value='" + i + "';" +
                    "var r=this.parentNode.rows;for(var k=0;k<r.length;k++)r[k].style.background='';this.style.background='#c6dbf5';";
                if (i == FocusedRowIndex) { tr.CssClass = "dxgvFocusedRow"; tr.Style["background"] = "#c6dbf5"; }
                foreach (var c in columns)
                {
                    object value = row.Table.Columns.Contains(c.FieldName) ? row[c.FieldName] : null;
                    string text = value == null || value is DBNull ? "" : string.IsNullOrEmpty(c.PropertiesTextEdit.DisplayFormatString)
                        ? (value is DateTime d && d.TimeOfDay == TimeSpan.Zero ? d.ToString("dd/MM/yyyy") : Convert.ToString(value))
                        : string.Format(c.PropertiesTextEdit.DisplayFormatString, value);
                    var display = new ASPxGridViewColumnDisplayTextEventArgs { Row = row, Column = c, Value = value, DisplayText = text, VisibleRowIndex = i };
                    CustomColumnDisplayText?.Invoke(this, display);
                    var cell = new TableCell { Text = HttpUtility.HtmlEncode(display.DisplayText) };
                    HtmlDataCellPrepared?.Invoke(this, new ASPxGridViewTableDataCellEventArgs
                    { Row = row, DataColumn = c, Cell = cell, VisibleIndex = i, CellValue = value, KeyValue = string.IsNullOrEmpty(KeyFieldName) ? null : row[KeyFieldName] });
                    tr.Cells.Add(cell);
                }
                // Raised once per command column per row and always as a Select button; no button
                // is drawn and the Visible and Enabled a handler sets are never read, whereas
                // DevExpress raises the event for each button it renders and hides or disables
                // that button.
                foreach (var command in Columns.OfType<GridViewCommandColumn>())
                    CommandButtonInitialize?.Invoke(this, new ASPxGridViewCommandButtonEventArgs { ButtonType = ColumnCommandButtonType.Select, VisibleIndex = i });
                grid.Rows.Add(tr);
            }
            grid.RenderControl(writer);
            int pages = (table.Rows.Count + size - 1) / size;
            if (pages > 1)
            {
                writer.Write("<div class=\"dxgvPager\">");
                for (int p = 0; p < pages; p++)
                    writer.Write(p == PageIndex ? " <b>" + (p + 1) + "</b>"
                        : " <a href=\"" + HttpUtility.HtmlAttributeEncode(Page.ClientScript.GetPostBackClientHyperlink(this, "PAGE|" + p, true)) + "\">" + (p + 1) + "</a>");
                writer.Write("</div>");
            }
        }
    }
}
