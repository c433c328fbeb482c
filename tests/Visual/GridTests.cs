/*
 * Checks TDBGrid on a test form with in-memory data: row count and current row follow the dataset,
 * an OnDrawColumnCell handler draws over cells, the in-place editor writes to the field, the
 * ellipsis button fires OnEditButtonClick, and a right click below the rows is handled. Open
 * assigns the dataset and shows the form, and Names builds three rows with IDs 1 to 3.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Elrevia.Vcl;
using Tests.DataCore;
using Xunit;

namespace VisualTests
{
    /// <summary>
    /// The grid and data source are set up when the form is constructed; Drawn lists each cell text
    /// that reaches the draw handler.
    /// </summary>
    public class TGridForm : TForm
    {
        public TDBGrid DBGrid1;
        public TDataSource DataSource1;
        public readonly List<string> Drawn = new List<string>();
        public int EditButtonClicks;

        public TGridForm(Component AOwner) : base(AOwner)
        {
        }

        /// <summary>Marks the cell of the name "Bia" red, over the grid's own drawing.</summary>
        public void DBGrid1DrawColumnCell(object Sender, TRect Rect, int DataCol, TColumn Column, TGridDrawState State)
        {
            // Every call is recorded, so a test can see which values were drawn.
            Drawn.Add(Column.Field.DisplayText);
            if (Column.Field.DisplayText == "Bia")
            {
                // Filling after the grid's own drawing leaves the "Bia" cell plain red.
                DBGrid1.Canvas.Brush.Color = TColor.clRed;
                DBGrid1.Canvas.FillRect(Rect);
            }
        }

        public void DBGrid1EditButtonClick(object Sender) { EditButtonClicks++; }
    }

    public class GridTests
    {
        static TGridForm Open(MemDataSet ds)
        {
            TGridForm form = new TGridForm(null);
            // The dataset is assigned before Show, so the grid has rows when it first appears.
            form.DataSource1.DataSet = ds;
            form.Show();
            return form;
        }

        static MemDataSet Names()
        {
            MemDataSet ds = new MemDataSet();
            ds.FieldDefs.Add("ID", TFieldType.ftInteger);
            ds.FieldDefs.Add("NAME", TFieldType.ftString, 20);
            ds.Open();
            foreach (string name in new[] { "Ana", "Bia", "Caio" })
            {
                ds.Append();
                // RecordCount before each post gives IDs 1, 2 and 3.
                ds.FieldByName("ID").AsInteger = ds.RecordCount + 1;
                ds.FieldByName("NAME").AsString = name;
                ds.Post();
            }
            ds.First();
            return ds;
        }

        [Fact]
        public void GridShowsRowsFollowsCursorAndPaintsThroughHandler()
        {
            MemDataSet ds = Names();
            TGridForm form = Open(ds);
            TDBGrid grid = form.DBGrid1;
            // Four rows: the title row plus three records.
            Assert.Equal(4, grid.RowCount);
            Assert.Equal(1, grid.Row);
            ds.Next();
            Assert.Equal(2, grid.Row);

            using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(grid.Width, grid.Height))
            {
                // Drawing to a bitmap makes the grid paint, which runs the draw handler.
                grid.Window.DrawToBitmap(bitmap, new System.Drawing.Rectangle(0, 0, grid.Width, grid.Height));
                Assert.Contains("Ana", form.Drawn);
                Assert.Contains("Caio", form.Drawn);
                // The cell at column 2, row 2 holds "Bia"; sampling at 5,3 inside it reads the red
                // fill.
                TRect cell = grid.CellRect(2, 2);
                System.Drawing.Color color = bitmap.GetPixel(cell.Left + 5, cell.Top + 3);
                Assert.Equal(System.Drawing.Color.Red.ToArgb(), color.ToArgb());
            }
            form.Close();
        }

        [Fact]
        public void EditorPostsCellAndEllipsisFiresEditButtonClick()
        {
            MemDataSet ds = Names();
            TGridForm form = Open(ds);
            TDBGrid grid = form.DBGrid1;
            // Column index 1 is NAME, so the editor opens on "Ana".
            grid.SelectedIndex = 1;
            grid.EditorMode = true;
            TInplaceEdit editor = grid.InplaceEditor;
            Assert.True(editor.Visible());
            Assert.Equal("Ana", editor.Text);
            // Typing in the editor puts the dataset into edit state; moving to the next row posts
            // it, and First shows "Ann".
            editor.Text = "Ann";
            Assert.Equal(TDataSetState.dsEdit, ds.State);
            ds.Next();
            ds.First();
            Assert.Equal("Ann", ds.FieldByName("NAME").AsString);

            grid.EditorMode = true;
            Assert.Equal(TEditStyle.esEllipsis, editor.EditStyle);
            // The editor's child controls are buttons; clicking the ellipsis one fires
            // DBGrid1EditButtonClick.
            foreach (System.Windows.Forms.Control child in editor.Window.Controls)
                ((System.Windows.Forms.Button)child).PerformClick();
            Assert.Equal(1, form.EditButtonClicks);
            form.Close();
        }

        [Fact]
        public void RightClickBelowTheRowsIsHarmless()
        {
            TGridForm form = Open(Names());
            TDBGrid grid = form.DBGrid1;
            // A right click 5 pixels above the bottom edge lands below the three rows.
            grid.MouseDown(TMouseButton.mbRight, default(TShiftState), 60, grid.ClientHeight - 5);
            // X is -1 there, meaning the point is in no column, and the click raised no error.
            Assert.Equal(-1, grid.MouseCoord(60, grid.ClientHeight - 5).X);
            form.Close();
        }
    }
}
