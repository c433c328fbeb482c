/*
 * Drives the CtrlGrid program's form against the BIBL database; its TForm1 comes through an extern
 * alias because the Lookup tests use another TForm1 in the same namespace. Navigator clicks move
 * the NAKLS dataset, and the tests check the data-aware controls, the control grid's panel
 * position and painting, and what posting writes. Exec and Count run one-off statements on the
 * BIBL alias. Tests that change invoice 2 or insert rows undo that in finally blocks, so a failed
 * assertion still leaves the data other tests expect.
 */
extern alias CtrlGrid;

using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Elrevia.Vcl;
using Xunit;
using TForm1 = CtrlGrid::Unit1.TForm1;

namespace Tests.Programs
{
	/// <summary>009 (CtrlGrid) through its form on the local BIBL database; changed rows are put back.</summary>
	public class CtrlGridTests
	{
		/// <summary>
		/// Runs a statement that returns no rows on the BIBL alias.
		/// </summary>
		internal static void Exec(string Sql)
		{
			TQuery query = new TQuery(null);
			query.DatabaseName = "BIBL";
			query.SQL.Text = Sql;
			query.ExecSQL();
			query.Free();
		}

		/// <summary>
		/// Returns the first column of the first row, as given by a count(*) query.
		/// </summary>
		internal static int Count(string Sql)
		{
			TQuery query = new TQuery(null);
			query.DatabaseName = "BIBL";
			query.SQL.Text = Sql;
			query.Open();
			int result = query.Fields[0].AsInteger;
			query.Free();
			return result;
		}

		[Fact]
		public void GridShowsTheInvoicesAndTheNavigatorMoves()
		{
			using (TForm1 form = new TForm1(null))
			{
				// On open the first invoice is current: the combo box shows its stored firm value
				// 1, while the lookup field shows that firm's name.
				Assert.Equal("1", form.DBComboBox1.Text);
				Assert.Equal("Книжный мир", form.NAKLSFIRMS.AsString);
				Assert.Equal("Реализация", form.NAKLSTYPE.AsString);
				form.DBNavigator1.BtnClick(TNavigateBtn.nbLast);
				Assert.Equal(2, form.NAKLSNaklId.AsInteger);
				// The edit shows the sum's formatted display text, not the raw number.
				Assert.Equal(form.NAKLSNSum.DisplayText, form.DBEdit2.Text);
				Assert.Equal("Питер-Книга", form.NAKLSFIRMS.AsString);
				form.DBNavigator1.BtnClick(TNavigateBtn.nbPrior);
				Assert.Equal(1, form.NAKLSNaklId.AsInteger);
				form.DBNavigator1.BtnClick(TNavigateBtn.nbNext);
				// Next followed by First checks the return to the first record from a later one.
				form.DBNavigator1.BtnClick(TNavigateBtn.nbFirst);
				Assert.Equal(1, form.NAKLSNaklId.AsInteger);
				Assert.Equal(form.NAKLSNDate.Text, form.DBEdit1.Text);
			}
		}

		[Fact]
		public void ShownGridMovesItsPanelAndPaintsEveryRecord()
		{
			using (TForm1 form = new TForm1(null))
			{
				form.Show();
				form.DBNavigator1.BtnClick(TNavigateBtn.nbLast);
				// Repaint comes before the panel is read. For record 2, PanelIndex is 1, so the
				// panel's Top must be 1 * PanelHeight.
				form.DBCtrlGrid1.Repaint();
				Assert.Equal(2, form.NAKLSNaklId.AsInteger);
				Assert.Equal(1, form.DBCtrlGrid1.PanelIndex);
				Assert.Equal(form.DBCtrlGrid1.PanelIndex * form.DBCtrlGrid1.PanelHeight, form.DBCtrlGrid1.Panel.Top);
				form.DBNavigator1.BtnClick(TNavigateBtn.nbFirst);
				form.DBCtrlGrid1.Repaint();
				Assert.Equal(0, form.DBCtrlGrid1.Panel.Top);
				// The second record's panel is a painted copy: its date edit holds text pixels, unlike a blank field.
				TDBCtrlGrid grid = form.DBCtrlGrid1;
				// A separate canvas on a bitmap receives panel 1. CreatePanelBitmap comes before
				// DrawPanel, and DestroyPanelBitmap comes after it.
				TCanvas canvas = new TCanvas();
				using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(grid.Width, grid.Height))
				{
					canvas.Graphics = System.Drawing.Graphics.FromImage(bitmap);
					grid.CreatePanelBitmap();
					grid.DrawPanel(canvas.Handle, 1);
					grid.DestroyPanelBitmap();
					// Counts dark pixels inside DBEdit1's area in the second panel, starting 3
					// pixels in from each edge to skip the border. More than 10 dark pixels means
					// text was painted there.
					int dark = 0;
					for (int x = form.DBEdit1.Left + 3; x < form.DBEdit1.Left + form.DBEdit1.Width - 3; x++)
						for (int y = grid.PanelHeight + form.DBEdit1.Top + 3; y < grid.PanelHeight + form.DBEdit1.Top + form.DBEdit1.Height - 3; y++)
							dark += bitmap.GetPixel(x, y).GetBrightness() < 0.5f ? 1 : 0;
					Assert.True(dark > 10);
				}
				form.Close();
			}
		}

		[Fact]
		public void EditedSumAndPickedFirmAndTypeArePosted()
		{
			try
			{
				using (TForm1 form = new TForm1(null))
				{
					form.DBNavigator1.BtnClick(TNavigateBtn.nbLast);
					form.DBNavigator1.BtnClick(TNavigateBtn.nbEdit);
					form.DBEdit2.Text = "1100";
					// A pick from the list: the item becomes selected, then the box reports the selection.
					form.DBComboBox1.ItemIndex = 2;
					form.DBComboBox1.Select();
					form.DBComboBox2.ItemIndex = 0;
					form.DBComboBox2.Select();
					// Posts through the navigator. The lookup fields then show the names for firm
					// key 3 and type key 1, as the query below confirms.
					form.DBNavigator1.BtnClick(TNavigateBtn.nbPost);
					Assert.Equal("Учебная литература", form.NAKLSFIRMS.AsString);
					Assert.Equal("Приход", form.NAKLSTYPE.AsString);
				}
				// Runs after the form is disposed, so it checks the stored row, not the dataset.
				Assert.Equal(1, Count("select count(*) from NAKLS where NAKLID = 2 and NSUM = 1100 and NFIRM = 3 and NTYPE = 1"));
			}
			finally
			{
				// Puts back invoice 2's sum, firm and type.
				Exec("update NAKLS set NSUM = 1081, NFIRM = 2, NTYPE = 2 where NAKLID = 2");
			}
		}

		/// <summary>Leaving the sum's edit shows the currency text again; posting then writes the typed sum, not that text.</summary>
		[Fact]
		public void SumTypedInItsEditIsPostedAfterTheEditIsLeft()
		{
			try
			{
				using (TForm1 form = new TForm1(null))
				{
					form.Show();
					form.DBNavigator1.BtnClick(TNavigateBtn.nbLast);
					// Focus goes into the sum edit first, so that the later move to DBEdit1 is an
					// exit from it, which is the case under test.
					form.DBEdit2.SetFocus();
					form.DBNavigator1.BtnClick(TNavigateBtn.nbEdit);
					form.DBEdit2.Text = "88.5";
					form.DBEdit1.SetFocus();
					// Once left, the edit shows the formatted display text instead of the typed
					// 88.5.
					Assert.Equal(form.NAKLSNSum.DisplayText, form.DBEdit2.Text);
					form.DBNavigator1.BtnClick(TNavigateBtn.nbPost);
					form.Close();
				}
				// The stored sum is the typed 88.5.
				Assert.Equal(1, Count("select count(*) from NAKLS where NAKLID = 2 and NSUM = 88.5"));
			}
			finally
			{
				Exec("update NAKLS set NSUM = 1081 where NAKLID = 2");
			}
		}

		/// <summary>A click on the scroll bar's down arrow moves the current record one line (three more invoices fill the panels).</summary>
		[Fact]
		public void ScrollBarArrowClickMovesTheCurrentRecordOneLine()
		{
			try
			{
				// Adds one invoice per firm, numbered FIRMID + 90, so the grid has more records
				// than panels. The finally block deletes every number above 90.
				Exec("insert into NAKLS (NAKLID, NDATE, NTYPE, NFIRM) select FIRMID + 90, '2004-04-01', 1, 1 from FIRMS");
				using (TForm1 form = new TForm1(null))
				{
					form.Show();
					// Finds the only vertical scroll bar among the grid window's controls and
					// their children.
					VScrollBar bar = form.DBCtrlGrid1.Window.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>().Concat(new[] { c })).OfType<VScrollBar>().Single();
					bar.Refresh();
					// A left click 3 pixels above the bottom of the bar, on the down arrow.
					MouseEventArgs arrow = new MouseEventArgs(MouseButtons.Left, 1, bar.Width / 2, bar.Height - 3, 0);
					foreach (string handler in new[] { "OnMouseDown", "OnMouseUp" })
						typeof(Control).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(bar, new object[] { arrow });
					// One line down from invoice 1 is invoice 2.
					Assert.Equal(2, form.NAKLSNaklId.AsInteger);
					form.Close();
				}
			}
			finally
			{
				Exec("delete from NAKLS where NAKLID > 90");
			}
		}
	}
}
