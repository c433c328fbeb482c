/*
 * Drives the IBXDemo program's TForm1 on the local database. The tests check the firm and type
 * names and the invoice lines shown for the first invoices, and an edit posted through the
 * navigator and read back before any commit. They check that a posted edit survives running and
 * closing the whole program, and the display text of the combined and numeric columns. Each test
 * either rolls back or restores what it changed.
 */
extern alias IBXDemo;

using Elrevia.Vcl;
using Tests.SqlAdo;
using Xunit;
using TForm1 = IBXDemo::Unit1.TForm1;

namespace Tests.IB
{
	/// <summary>
	/// 010 (IBXDemo) through its form on the local BIBL database (scripts/database.sh): invoice 1
	/// of "Книжный мир" with books 1 and 4, invoice 2 of "Питер-Книга". Changes end in a rollback or are put back.
	/// </summary>
	public class IBXDemoTests
	{
		[Fact]
		public void InvoicesShowFirmTypeAndTheirLines()
		{
			using (TForm1 form = new TForm1(null))
			{
				Assert.Equal("Книжный мир", form.NAKLSFirms.AsString);
				Assert.Equal("Реализация", form.NAKLSTypes.AsString);
				// MOVES follows the current NAKLS row: each invoice has two lines, and after Next
				// their NAKLID is 2.
				Assert.Equal(2, form.MOVES.RecordCount);
				form.NAKLS.Next();
				Assert.Equal("Питер-Книга", form.NAKLSFirms.AsString);
				Assert.Equal(2, form.MOVES.RecordCount);
				Assert.Equal(2, form.MOVESNAKLID.AsInteger);
			}
		}

		[Fact]
		public void NavigatorPostsTheEditInsideTheTransaction()
		{
			using (TForm1 form = new TForm1(null))
			{
				form.DBNavigator1.BtnClick(TNavigateBtn.nbEdit);
				form.NAKLSNPAYEDSUM.AsFloat = 1044;
				form.DBNavigator1.BtnClick(TNavigateBtn.nbPost);
				// A separate TIBSQL on the form's database reads the posted value while the
				// transaction is still open.
				TIBSQL read = new TIBSQL(form.IBDatabase1);
				read.SQL.Text = "SELECT NPAYEDSUM FROM NAKLS WHERE NAKLID = 1";
				read.ExecQuery();
				Assert.Equal(1044.0, (double)read.FieldValue(0));
				read.Close();
				form.IBTransaction1.Rollback();
				// The rollback also closes NAKLS, which depends on that transaction.
				Assert.False(form.NAKLS.Active);
			}
		}

		[Fact]
		public void PostedEditIsKeptWhenTheProgramCloses()
		{
			try
			{
				// The edit runs inside the program's own message loop, and the main form is then
				// closed, so the value below must outlast the program's shutdown.
				TransDemoTests.RunAndClose(IBXDemo::IBXDemo.Units.IBXDemo.Main, delegate
				{
					TForm1 form = IBXDemo::Unit1.Units.Unit1.Form1;
					form.NAKLS.Locate("NAKLID", 2, 0);
					form.DBNavigator1.BtnClick(TNavigateBtn.nbEdit);
					form.NAKLSNCOEFF.AsFloat = 1.25;
					form.DBNavigator1.BtnClick(TNavigateBtn.nbPost);
				});
				// The check runs after the program has ended, through the DbExpressTests helper,
				// so it sees what is stored in the database.
				Assert.Equal(1, DbExpressTests.Count("select count(*) from NAKLS where NAKLID = 2 and NCOEFF = 1.25"));
			}
			finally
			{
				// NCOEFF goes back to 1.15 even when the check fails, so other tests see the
				// starting data.
				DbExpressTests.Exec("update NAKLS set NCOEFF = 1.15 where NAKLID = 2");
			}
		}

		[Fact]
		public void ColumnsShowBookAuthorPublisherAndNumbers()
		{
			using (TForm1 form = new TForm1(null))
			{
				Assert.Equal("Delphi 7. Самоучитель /Фаронов В. В. /Питер", form.MOVESAuthor.DisplayText);
				// Numbers display with two decimals in the current culture, so the expected text
				// is built with the same N2 format rather than written out.
				Assert.Equal(string.Format("{0:N2}", 180.0), form.MOVESMPRICE.DisplayText);
				Assert.Equal(string.Format("{0:N2}", 1044.0), form.NAKLSNSUM.DisplayText);
				Assert.Equal(string.Format("{0:N2}", 1.2), form.NAKLSNCOEFF.DisplayText);
			}
		}
	}
}
