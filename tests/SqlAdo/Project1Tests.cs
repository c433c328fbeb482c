/*
 * Drives the ADO program's TForm1 on the BIBL database, checking lookup fields, number formatting
 * and master-detail lines, and that an edit posted through the navigator reaches the table. It
 * borrows Exec and Count from DbExpressTests to read the database directly and to put back the
 * paid sum it changes.
 */
extern alias Project1;

using Elrevia.Vcl;
using Elrevia.Vcl.Units;
using Xunit;
using TForm1 = Project1::Unit1.TForm1;

namespace Tests.SqlAdo
{
	/// <summary>013 (ADO) through its form on the local BIBL database (scripts/database.sh).</summary>
	public class Project1Tests
	{
		[Fact]
		public void InvoicesShowLookupsAndFormattedLines()
		{
			using (TForm1 form = new TForm1(null))
			{
				form.NAKLS.First();
				Assert.Equal("Книжный мир", form.NAKLSFIRM.AsString);
				Assert.Equal("Реализация", form.NAKLSTYPE.AsString);
				// This sum is shown with ffNumber, not the currency format the dbExpress form
				// uses.
				Assert.Equal(SysUtils.FloatToStrF(1044, TFloatFormat.ffNumber, 10, 2), form.NAKLSNSum.DisplayText);
				Assert.Equal(2, form.MOVES.RecordCount);
				form.MOVES.Locate("MBOOK", 1, 0);
				Assert.Equal("Delphi 7. Самоучитель /Фаронов В. В. /Питер", form.MOVESNAME.DisplayText);
				form.NAKLS.Next();
				Assert.Equal("Питер-Книга", form.NAKLSFIRM.AsString);
				Assert.Equal(2, form.MOVESNaklID.AsInteger);
			}
		}

		[Fact]
		public void NavigatorEditAndPostReachTheDatabase()
		{
			try
			{
				using (TForm1 form = new TForm1(null))
				{
					form.NAKLS.Locate("NAKLID", 2, 0);
					form.DBNavigator1.BtnClick(TNavigateBtn.nbEdit);
					form.NAKLSNPayedSum.AsFloat = 600;
					// Posting through the navigator writes the row to the table, as the Count
					// check after the form closes shows.
					form.DBNavigator1.BtnClick(TNavigateBtn.nbPost);
				}
				Assert.Equal(1, DbExpressTests.Count("select count(*) from NAKLS where NAKLID = 2 and NPAYEDSUM = 600"));
			}
			finally
			{
				// Restores the paid sum to 500 even when the post or the check failed.
				DbExpressTests.Exec("update NAKLS set NPAYEDSUM = 500 where NAKLID = 2");
			}
		}
	}
}
