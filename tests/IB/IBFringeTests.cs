/*
 * Runs the IB components against the book database. Connect opens a database whose default
 * transaction serves the components that name only the database. Each data test changes DEB, reads
 * the result back through Summ on that connection, and rolls the transaction back so nothing
 * stays. The service tests read the server's version information, see it refuse a database
 * listing, and start a statistics service whose output is drained line by line until Eof.
 */
using System.Collections.Generic;
using Elrevia.Data.Common;
using Elrevia.Vcl;
using Xunit;

namespace Tests.IB
{
	/// <summary>005's TIBScript, TIBDataSet and service classes on the book database; what they change is rolled back.</summary>
	public class IBFringeTests
	{
		static TIBDatabase Connect()
		{
			TIBDatabase db = new TIBDatabase(null);
			// Rollbacks in the tests go through this default transaction, which also covers the
			// reads made by Summ.
			TIBTransaction tr = new TIBTransaction(db);
			db.DefaultTransaction = tr;
			db.Connected = true;
			return db;
		}

		static double Summ(TIBDatabase db, int Count)
		{
			TIBSQL read = new TIBSQL(db);
			read.SQL.Text = "SELECT SUMM FROM DEB WHERE NCOUNT = :N";
			read.ParamByName("N").AsLong = Count;
			read.ExecQuery();
			// No matching row gives -1, which keeps it apart from a real SUMM of 0 such as the
			// update test expects.
			double result = read.Eof ? -1 : (double)read.FieldValue(0);
			read.Close();
			return result;
		}

		[Fact]
		public void ScriptRunsItsTwoStatements()
		{
			using (TIBDatabase db = Connect())
			{
				TIBScript script = new TIBScript(null);
				script.Database = db;
				script.Transaction = db.DefaultTransaction;
				// The script's two statements are separated at the semicolon, the second after a
				// block comment; inserting 5 and adding 2 gives the 7 checked below.
				script.Script.Text = "INSERT INTO DEB (NCOUNT, SUMM) VALUES (90, 5);\n/* then */ UPDATE DEB SET SUMM = SUMM + 2 WHERE NCOUNT = 90;";
				script.ExecuteScript();
				Assert.Equal(7.0, Summ(db, 90));
				// The rollback takes back both the insert and the update, so account 90 is not
				// left behind.
				db.DefaultTransaction.Rollback();
			}
		}

		[Fact]
		public void DataSetTakesItsParameterToSelectAndExecute()
		{
			using (TIBDatabase db = Connect())
			{
				TIBDataSet query = new TIBDataSet(null);
				query.Database = db;
				query.SelectSQL.Text = "SELECT SUMM FROM DEB WHERE NCOUNT = :N";
				query.Prepare();
				query.ParamByName("N").AsLong = 2;
				query.Open();
				Assert.Equal(2500.0, query.Fields[0].AsFloat);
				query.Close();
				// The same dataset then runs an UPDATE through ExecSQL, with N set again after the
				// text changed.
				query.SelectSQL.Text = "UPDATE DEB SET SUMM = 0 WHERE NCOUNT = :N";
				query.ParamByName("N").AsLong = 3;
				query.ExecSQL();
				// Only account 3 matches, so one row is affected and Summ reads 0.
				Assert.Equal(1, query.RowsAffected);
				Assert.Equal(0.0, Summ(db, 3));
				db.DefaultTransaction.Rollback();
			}
		}

		[Fact]
		public void ServerPropertiesFetchTheServersVersion()
		{
			using (TIBServerProperties server = new TIBServerProperties(null))
			{
				// Only version information is asked for, which is what Fetch fills in VersionInfo.
				server.Options = TPropertyOptions.Version;
				server.Active = true;
				server.Fetch();
				Assert.StartsWith("LI-V3", server.VersionInfo.ServerVersion);
				Assert.Contains("Firebird", server.VersionInfo.ServerImplementation);
				// the server lists its databases to SYSDBA only: its refusal comes as the server's error
				Assert.Throws<EIBInterBaseError>(() => server.FetchDatabaseInfo());
			}
		}

		/// <summary>A control-and-query service the way IBX's statistics service starts one: database statistics (11), header page (option 4).</summary>
		class HeaderStatistics : TIBControlAndQueryService
		{
			public HeaderStatistics() : base(null) { }

			protected internal override void SetServiceStartOptions()
			{
				Action = 11;
				ServiceStartParams = "\u000b";
				ServiceStartAddParam(DatabaseSettings.Path, 106);
				ServiceStartAddParam(4, 108);
			}
		}

		[Fact]
		public void ControlAndQueryServiceReturnsItsOutputLineByLine()
		{
			using (HeaderStatistics statistics = new HeaderStatistics())
			{
				statistics.Active = true;
				statistics.ServiceStart();
				List<string> lines = new List<string>();
				while (!statistics.Eof)
				{
					lines.Add(statistics.GetNextLine());
				}
				// The output is matched on the file name alone, not the full path.
				Assert.Contains(lines, l => l.Contains(System.IO.Path.GetFileName(DatabaseSettings.Path)));
				Assert.Contains(lines, l => l.Contains("Database header page information"));
				// Once Eof is reached, a further GetNextLine returns an empty string.
				Assert.Equal("", statistics.GetNextLine());
			}
		}
	}
}
