/*
 * Tests the Sellaro book editor form against the BIBL database. Field reads its non-public
 * controls and data objects by reflection on fields declared by TWinForm itself. Shown shows the
 * form and pumps pending messages before tests read its controls, and Book finds a row in
 * DataTable1 by BNAME. Saving and rejecting go through the form's buttons, and a fresh TWinForm
 * loads the data again to confirm what was stored.
 */
using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;
using WinForm;
using Xunit;

namespace Tests.Sellaro
{
	/// <summary>
	/// The Sellaro book editor's jobs against the local BIBL database (scripts/database.sh creates it).
	/// </summary>
	public class TWinFormTests
	{
		private static T Field<T>(TWinForm form, string name)
		{
			// A name that is not a field of TWinForm makes GetField return null, and the GetValue
			// call then throws.
			return (T)typeof(TWinForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}

		private static TWinForm Shown()
		{
			TWinForm form = new TWinForm();
			form.Show();
			Application.DoEvents();
			return form;
		}

		private static DataRow Book(TWinForm form, string name)
		{
			// Returns the first row whose BNAME matches, or null when none does.
			DataRow[] rows = Field<DataTable>(form, "DataTable1").Select("BNAME = '" + name + "'");
			return rows.Length == 0 ? null : rows[0];
		}

		[Fact]
		public void GridListsTheBooksWithPrices()
		{
			using (TWinForm form = Shown()) {
				DataGrid grid = Field<DataGrid>(form, "DataGrid1");
				int count = Field<DataTable>(form, "DataTable1").Rows.Count;
				int row = 0;
				// Scans the grid's first column for the book, stopping at the table's row count;
				// column 1 holds its price.
				while (row < count && (string)grid[row, 0] != "Delphi 7. Самоучитель") {
					row++;
				}
				Assert.True(row < count);
				Assert.Equal(150.0, grid[row, 1]);
			}
		}

		[Fact]
		public void TextBoxShowsThePriceAsCurrencyAndTakesANewOne()
		{
			using (TWinForm form = Shown()) {
				TextBox box = Field<TextBox>(form, "TextBox1");
				DataRow current = Field<DataTable>(form, "DataTable1").Rows[0];
				// The box shows the price in currency format with 2 decimals.
				Assert.Equal(SysUtils.FloatToStrF((double)current["BPRICE"], TFloatFormat.ffCurrency, 10, 2), box.Text);

				// The text uses the current decimal separator and a trailing rouble sign.
				// WriteValue pushes it through the binding's parse into the row, giving 175.5.
				box.Text = "175" + SysUtils.DecimalSeparator + "50р";
				box.DataBindings[0].WriteValue();
				Assert.Equal(175.5, current["BPRICE"]);
			}
		}

		[Fact]
		public void Button1SavesAddedEditedAndDeletedRows()
		{
			// A random suffix keeps the book's name unique across runs.
			string name = "Тестовая книга " + Guid.NewGuid().ToString("N").Substring(0, 8);
			using (TWinForm form = Shown()) {
				Button save = Field<Button>(form, "Button1");
				Field<DataTable>(form, "DataTable1").Rows.Add(name, 10.0);
				save.PerformClick();
				// A new form loads the table from the database, so it shows only stored values.
				using (TWinForm again = new TWinForm()) {
					Assert.Equal(10.0, Book(again, name)["BPRICE"]);
				}

				Book(form, name)["BPRICE"] = 20.0;
				save.PerformClick();
				using (TWinForm again = new TWinForm()) {
					Assert.Equal(20.0, Book(again, name)["BPRICE"]);
				}

				// Delete marks the row as deleted; the save then removes it, and the next reload
				// must not find it.
				Book(form, name).Delete();
				save.PerformClick();
				using (TWinForm again = new TWinForm()) {
					Assert.Null(Book(again, name));
				}
			}
		}

		[Fact]
		public void Button2RejectsUnsavedChanges()
		{
			using (TWinForm form = Shown()) {
				DataRow current = Field<DataTable>(form, "DataTable1").Rows[0];
				object price = current["BPRICE"];
				current["BPRICE"] = 999.0;
				Field<Button>(form, "Button2").PerformClick();
				Assert.Equal(price, current["BPRICE"]);
				// The button must restore the old price and leave the data set with no pending
				// changes.
				Assert.False(Field<DataSet>(form, "DataSet1").HasChanges());
			}
		}

		[Theory]
		[InlineData("р")]
		[InlineData("")]
		public void PriceParsesWithOrWithoutTheRoubleSign(string sign)
		{
			using (TWinForm form = new TWinForm()) {
				// Built with DecimalSeparator so the text parses under any locale. With or without
				// the sign, the result must be 12.5.
				ConvertEventArgs e = new ConvertEventArgs("12" + SysUtils.DecimalSeparator + "50" + sign, typeof(double));
				form.DoubleParse(null, e);
				Assert.Equal(12.5, e.Value);
			}
		}
	}
}
