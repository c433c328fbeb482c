/*
 * Drives the dbExpress program's TForm1 against the BIBL database and checks what its grids,
 * fields and dialogs do. Answer starts a WinForms timer that keeps looking for a modal dialog with
 * a button of the given caption and presses it, so a test's call that opens a real dialog can
 * return. Exec and Count run SQL through their own TQuery, beside the form, to set up rows or read
 * back what the form wrote. The test that inserts a row deletes it again in a finally block.
 */
extern alias DbExpress;

using System;
using System.IO;
using System.Windows.Forms;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;
using Xunit;
using TForm1 = DbExpress::Unit1.TForm1;

namespace Tests.SqlAdo
{
	/// <summary>
	/// 006 (dbExpress) through its form on the local BIBL database (scripts/database.sh). Its dialogs
	/// are the real ones, answered by pressing their buttons as a user would.
	/// </summary>
	public class DbExpressTests
	{
		/// <summary>Presses the button captioned Button on the next modal dialog that shows.</summary>
		internal static Timer Answer(string Button)
		{
			// A WinForms timer ticks on the message loop, so it keeps firing while a modal dialog
			// runs its own loop on the same thread; 100 ms sets how often it looks.
			Timer timer = new Timer { Interval = 100 };
			timer.Tick += delegate
			{
				// The open forms are copied first, so the loop walks a fixed list even if the
				// click closes a dialog.
				foreach (Form form in new System.Collections.ArrayList(Application.OpenForms))
				{
					if (form.Modal)
					{
						// Only the dialog's direct children are searched, so a button nested
						// inside a panel is not found.
						foreach (Control control in form.Controls)
						{
							if (control is Button && control.Text == Button)
							{
								// Stopping before the click makes the timer answer one dialog
								// only; a later dialog is left for the next timer.
								timer.Stop();
								((Button)control).PerformClick();
								return;
							}
						}
					}
				}
			};
			timer.Start();
			// Callers dispose the timer through using, which also ends it if no dialog ever
			// appeared.
			return timer;
		}

		internal static void Exec(string Sql)
		{
			// The query has no owner and is freed by hand once the statement has run.
			TQuery query = new TQuery(null);
			query.DatabaseName = "BIBL";
			query.SQL.Text = Sql;
			query.ExecSQL();
			query.Free();
		}

		internal static int Count(string Sql)
		{
			TQuery query = new TQuery(null);
			query.DatabaseName = "BIBL";
			query.SQL.Text = Sql;
			query.Open();
			// Only the first field of the current row is read, so the SQL should return a single
			// value such as count(*).
			int result = query.Fields[0].AsInteger;
			query.Free();
			return result;
		}

		[Fact]
		public void InvoicesAndTheirLinesShowFormatted()
		{
			using (TForm1 form = new TForm1(null))
			{
				form.NAKLS.First();
				Assert.Equal("Книжный мир", form.NAKLSFNAME.AsString);
				// The expected text comes from FloatToStrF with the same format, so the check
				// holds whatever the current decimal and currency settings are.
				Assert.Equal(SysUtils.FloatToStrF(1044, TFloatFormat.ffCurrency, 10, 2), form.NAKLSNSUM.DisplayText);
				Assert.Equal(SysUtils.FloatToStrF(1.2, TFloatFormat.ffNumber, 10, 2), form.NAKLSNCOEFF.DisplayText);
				Assert.Equal(2, form.MOVES.RecordCount);
				form.MOVES.Locate("MBOOK", 1, 0);
				Assert.Equal("Delphi 7. Самоучитель /Фаронов В. В. /Питер", form.MOVESBNAME.DisplayText);
				Assert.Equal(SysUtils.FloatToStrF(180, TFloatFormat.ffCurrency, 10, 2), form.MOVESMPRICE.DisplayText);
				// Moving to the next invoice refreshes MOVES, so its lines now carry NAKLID 2.
				form.NAKLS.Next();
				Assert.Equal(2, form.MOVES.RecordCount);
				Assert.Equal(2, form.MOVESNAKLID.AsInteger);
			}
		}

		/// <summary>The invoice source is on again, the grid shows both invoices and the lines follow the invoice.</summary>
		static void GridsFollowTheInvoices(TForm1 form)
		{
			Assert.Equal(TDataSetState.dsBrowse, form.DataSource1.State);
			// Three rows: the title row plus the two invoices.
			Assert.Equal(3, form.DBGrid1.RowCount);
			form.NAKLS.First();
			Assert.Equal(1, form.MOVESNAKLID.AsInteger);
			form.DBNavigator1.BtnClick(TNavigateBtn.nbNext);
			Assert.Equal(2, form.DBGrid1.Row);
			Assert.Equal(2, form.MOVESNAKLID.AsInteger);
			Assert.Equal(new DateTime(2004, 3, 15), form.NAKLSNDATE.AsDateTime);
		}

		/// <summary>An unsaved change made on screen goes to the file, and loading the file shows it again; the grids work after both.</summary>
		[Fact]
		public void SavedInvoicesLoadBackFromTheFile()
		{
			// A fresh GUID gives each run its own file; the finally block deletes it.
			string file = Path.Combine(Path.GetTempPath(), "sqlado-" + Guid.NewGuid().ToString("N") + ".cds");
			try
			{
				using (TForm1 form = new TForm1(null))
				using (Timer timer = Answer("Save"))
				{
					form.NAKLS.First();
					// The edit is posted only to the form's in-memory data; the last check shows
					// the database still holds 846 for this invoice.
					form.NAKLS.Edit();
					form.NAKLSNPAYEDSUM.AsFloat = 900;
					form.NAKLS.Post();
					form.SaveDialog1.FileName = file;
					form.Show();
					// Button1Click opens the save dialog with FileName already set, and the timer
					// presses Save on it.
					form.Button1Click(form.Button1);
					Assert.True(File.Exists(file));
					GridsFollowTheInvoices(form);
				}
				using (TForm1 form = new TForm1(null))
				using (Timer timer = Answer("Open"))
				{
					form.OpenDialog1.FileName = file;
					form.Show();
					// The timer presses Open on the open dialog, which loads the file saved above.
					form.Button2Click(form.Button2);
					Assert.Equal(file, form.NAKLS.FileName);
					GridsFollowTheInvoices(form);
					form.NAKLS.First();
					Assert.Equal(900, form.NAKLSNPAYEDSUM.AsFloat);
					Assert.Equal(2, form.NAKLS.RecordCount);
				}
				// Neither saving nor loading the file wrote the change to the database.
				Assert.Equal(1, Count("select count(*) from NAKLS where NAKLID = 1 and NPAYEDSUM = 846"));
			}
			finally
			{
				File.Delete(file);
			}
		}

		[Fact]
		public void ConfirmedDeleteTakesTheBookOutOfTheInvoice()
		{
			// An extra line, book 4 on invoice 2, gives the delete a row that no other test relies
			// on.
			Exec("insert into MOVES (NAKLID, MBOOK, MQUAN, MPRICE) values (2, 4, 1, 230)");
			try
			{
				using (TForm1 form = new TForm1(null))
				using (Timer timer = Answer("Yes"))
				{
					form.NAKLS.Locate("NAKLID", 2, 0);
					Assert.True(form.MOVES.Locate("MBOOK", 4, 0));
					// N2Click asks for confirmation, and the timer answers Yes.
					form.N2Click(form.N2);
					Assert.False(form.MOVES.Locate("MBOOK", 4, 0));
					Assert.Equal(2, form.MOVES.RecordCount);
				}
				Assert.Equal(0, Count("select count(*) from MOVES where NAKLID = 2 and MBOOK = 4"));
			}
			finally
			{
				// Runs on success too; by then the row is gone and the delete matches nothing.
				Exec("delete from MOVES where NAKLID = 2 and MBOOK = 4");
			}
		}

		[Fact]
		public void RefusedDeleteLeavesTheLine()
		{
			using (TForm1 form = new TForm1(null))
			using (Timer timer = Answer("No"))
			{
				form.NAKLS.Locate("NAKLID", 1, 0);
				form.MOVES.Locate("MBOOK", 1, 0);
				// The timer answers No, so the line stays both on screen and in the database.
				form.N2Click(form.N2);
				Assert.Equal(2, form.MOVES.RecordCount);
			}
			Assert.Equal(1, Count("select count(*) from MOVES where NAKLID = 1 and MBOOK = 1"));
		}
	}
}
