/*
 * Exercises the in-memory client dataset through its public members: each test builds its own
 * datasets and asserts what the cursor, fields and counts show afterwards. Most tests start from
 * People, which defines an integer ID and a 20-character NAME, creates the store and posts one
 * record per row. Names walks a dataset from First to Eof and joins the NAME values, so order,
 * index and filter results can be compared as one string. Only the file test touches disk, and it
 * removes its temporary file in finally.
 */
using System;
using System.ComponentModel;
using Elrevia.Vcl;
using Xunit;

namespace Tests.DataCore
{
	public class ClientDataSetTests
	{
		/// <summary>
		/// Each row must be an {int, string} pair, because r[0] and r[1] are cast directly; a
		/// shorter array or another type throws. Field defs have to be added before CreateDataSet,
		/// and every row takes one Append, two assignments and one Post.
		/// </summary>
		static TClientDataSet People(params object[][] rows)
		{
			TClientDataSet ds = new TClientDataSet((Component)null);
			ds.FieldDefs.Add("ID", TFieldType.ftInteger);
			ds.FieldDefs.Add("NAME", TFieldType.ftString, 20);
			ds.CreateDataSet();
			foreach (object[] r in rows)
			{
				ds.Append();
				ds.FieldByName("ID").AsInteger = (int)r[0];
				ds.FieldByName("NAME").AsString = (string)r[1];
				ds.Post();
			}
			return ds;
		}

		[Fact]
		public void CreatedFromFieldDefsAppendEditCancelDelete()
		{
			TClientDataSet ds = People(new object[] { 1, "Ana" }, new object[] { 2, "Bia" });
			Assert.Equal(2, ds.RecordCount);
			ds.First();
			Assert.Equal("Ana", ds.FieldByName("NAME").AsString);
			ds.Edit();
			ds.FieldByName("NAME").AsString = "Eva";
			// Cancel drops the pending edit, so NAME reads "Ana" again; only the second Edit and
			// Post keep "Eva".
			ds.Cancel();
			Assert.Equal("Ana", ds.FieldByName("NAME").AsString);
			ds.Edit();
			ds.FieldByName("NAME").AsString = "Eva";
			ds.Post();
			// Moving away and back shows the posted value was stored, not just held in the edit
			// buffer.
			ds.Last();
			ds.First();
			Assert.Equal("Eva", ds.FieldByName("NAME").AsString);
			// Deleting the first record leaves the record with ID 2 current and one record in all.
			ds.Delete();
			Assert.Equal(1, ds.RecordCount);
			Assert.Equal(2, ds.FieldByName("ID").AsInteger);
		}

		[Fact]
		public void LocateAndLookupWithSeveralKeys()
		{
			TClientDataSet ds = People(new object[] { 1, "Ana" }, new object[] { 2, "Ana" }, new object[] { 3, "Caio" });
			// Key fields are separated by ";" and matched in order against the array; with
			// loCaseInsensitive, "ana" matches row 2's "Ana".
			Assert.True(ds.Locate("ID;NAME", new object[] { 2, "ana" }, TLocateOptions.loCaseInsensitive));
			Assert.Equal(2, ds.FieldByName("ID").AsInteger);
			// Options 0 asks for an exact match, and no row has both ID 3 and NAME "Ana".
			Assert.False(ds.Locate("ID;NAME", new object[] { 3, "Ana" }, 0));
			// loPartialKey matches a prefix, so "Ca" finds "Caio" (ID 3).
			Assert.True(ds.Locate("NAME", "Ca", TLocateOptions.loPartialKey));
			Assert.Equal(3, ds.FieldByName("ID").AsInteger);
			// Lookup returns NAME from the matching row (ID 1) without moving the cursor, which
			// stays on ID 3.
			Assert.Equal("Ana", ds.Lookup("ID;NAME", new object[] { 1, "Ana" }, "NAME"));
			Assert.Equal(3, ds.FieldByName("ID").AsInteger);
		}

		[Fact]
		public void FilterAndIndexOrder()
		{
			// The rows are appended out of order, so the NAME index visibly reorders them.
			TClientDataSet ds = People(new object[] { 2, "Bia" }, new object[] { 3, "Caio" }, new object[] { 1, "Ana" });
			ds.IndexFieldNames = "NAME";
			Assert.Equal("Ana,Bia,Caio", Names(ds));
			// The filter text takes effect once Filtered is true, and the index order still holds:
			// ID > 1 drops Ana.
			ds.Filter = "ID > 1";
			ds.Filtered = true;
			Assert.Equal("Bia,Caio", Names(ds));
		}

		[Fact]
		public void FilterHandlerRemovedAndSetAgain()
		{
			TClientDataSet ds = People(new object[] { 1, "Ana" }, new object[] { 2, "Bia" });
			TFilterRecordEvent onlyBia = (TDataSet d, ref bool accept) => accept = d.FieldByName("NAME").AsString == "Bia";
			ds.OnFilterRecord = onlyBia;
			ds.Filtered = true;
			Assert.Equal("Bia", Names(ds));
			// With Filtered still true, clearing the handler shows every row, and setting it again
			// brings the filter back without toggling Filtered.
			ds.OnFilterRecord = null;
			Assert.Equal("Ana,Bia", Names(ds));
			ds.OnFilterRecord = onlyBia;
			Assert.Equal("Bia", Names(ds));
		}

		/// <summary>
		/// An empty or fully filtered dataset gives "". The walk leaves the cursor at Eof, so
		/// callers reposition before reading a field.
		/// </summary>
		static string Names(TDataSet ds)
		{
			string names = "";
			ds.First();
			while (!ds.Eof) { names += (names.Length > 0 ? "," : "") + ds.FieldByName("NAME").AsString; ds.Next(); }
			return names;
		}

		[Fact]
		public void ChangeLogUndoneAndMerged()
		{
			TClientDataSet ds = People(new object[] { 1, "Ana" });
			// Merging makes the appended row part of the base data, so the count starts at 0;
			// after that, one edit and one append give 2.
			ds.MergeChangeLog();
			Assert.Equal(0, ds.ChangeCount);
			ds.Edit();
			ds.FieldByName("NAME").AsString = "Eva";
			ds.Post();
			ds.AppendRecord(new object[] { 2, "Bia" });
			Assert.Equal(2, ds.ChangeCount);
			// Undoing the last change removes the appended row, so RecordCount falls back to 1.
			ds.UndoLastChange(true);
			Assert.Equal(1, ds.RecordCount);
			// CancelUpdates discards the remaining edit, so NAME is "Ana" again.
			ds.CancelUpdates();
			ds.First();
			Assert.Equal("Ana", ds.FieldByName("NAME").AsString);
			ds.Edit();
			ds.FieldByName("NAME").AsString = "Eva";
			ds.Post();
			// Merging folds the edit into the base data: the change count goes to 0 and "Eva"
			// stays.
			ds.MergeChangeLog();
			Assert.Equal(0, ds.ChangeCount);
			Assert.Equal("Eva", ds.FieldByName("NAME").AsString);
		}

		[Fact]
		public void SavedToAFileAndLoadedBack()
		{
			// GetTempFileName creates the file, and finally deletes it even when an assert fails.
			string file = System.IO.Path.GetTempFileName();
			try
			{
				TClientDataSet ds = People(new object[] { 1, "Ana" }, new object[] { 2, "Bia" });
				ds.SaveToFile(file);
				// The loaded dataset has no field defs of its own; its fields and both rows come
				// from the file.
				TClientDataSet loaded = new TClientDataSet((Component)null);
				loaded.LoadFromFile(file);
				Assert.Equal(2, loaded.RecordCount);
				loaded.Last();
				Assert.Equal("Bia", loaded.FieldByName("NAME").AsString);
			}
			finally
			{
				System.IO.File.Delete(file);
			}
		}

		[Fact]
		public void LookupAndCalculatedFields()
		{
			TClientDataSet names = People(new object[] { 1, "Ana" }, new object[] { 2, "Bia" });
			TClientDataSet ds = new TClientDataSet((Component)null);
			ds.FieldDefs.Add("PERSON", TFieldType.ftInteger);
			ds.FieldDefs.Add("QTY", TFieldType.ftInteger);
			// The two data fields are created from their defs first, so the lookup and calculated
			// fields added next join the same field list before CreateDataSet.
			foreach (TFieldDef def in new[] { ds.FieldDefs[0], ds.FieldDefs[1] }) def.CreateField(ds, null, "", true);
			// PERSON is matched against names.ID and NAME is returned, so a row with PERSON 2
			// shows "Bia".
			new TStringField((Component)null) { FieldName = "PERSON_NAME", FieldKind = TFieldKind.fkLookup, Size = 20, LookupDataSet = names,
				KeyFields = "PERSON", LookupKeyFields = "ID", LookupResultField = "NAME" }.DataSet = ds;
			new TIntegerField((Component)null) { FieldName = "DOUBLE_QTY", FieldKind = TFieldKind.fkCalculated }.DataSet = ds;
			// QTY 21 gives DOUBLE_QTY 42.
			ds.OnCalcFields = d => d.FieldByName("DOUBLE_QTY").AsInteger = d.FieldByName("QTY").AsInteger * 2;
			ds.CreateDataSet();
			// Only the two data fields get values; the lookup and calculated fields are derived.
			ds.AppendRecord(new object[] { 2, 21 });
			ds.First();
			Assert.Equal("Bia", ds.FieldByName("PERSON_NAME").AsString);
			Assert.Equal(42, ds.FieldByName("DOUBLE_QTY").AsInteger);
		}

		[Fact]
		public void CalculatedFieldKeepsAZeroValue()
		{
			TClientDataSet ds = new TClientDataSet((Component)null);
			ds.FieldDefs.Add("QTY", TFieldType.ftInteger);
			ds.FieldDefs[0].CreateField(ds, null, "", true);
			new TIntegerField((Component)null) { FieldName = "DOUBLE_QTY", FieldKind = TFieldKind.fkCalculated }.DataSet = ds;
			ds.OnCalcFields = d => d.FieldByName("DOUBLE_QTY").AsInteger = d.FieldByName("QTY").AsInteger * 2;
			ds.CreateDataSet();
			ds.AppendRecord(new object[] { 0 });
			ds.First();
			// With QTY 0 the handler assigns 0, and that must read as a value ("0"), not as null.
			Assert.False(ds.FieldByName("DOUBLE_QTY").IsNull);
			Assert.Equal("0", ds.FieldByName("DOUBLE_QTY").AsString);
		}

		[Fact]
		public void DetailFollowsItsMaster()
		{
			TClientDataSet master = People(new object[] { 1, "Ana" }, new object[] { 2, "Bia" });
			TClientDataSet detail = new TClientDataSet((Component)null);
			detail.FieldDefs.Add("PERSON", TFieldType.ftInteger);
			detail.FieldDefs.Add("ITEM", TFieldType.ftString, 10);
			detail.CreateDataSet();
			detail.AppendRecord(new object[] { 1, "pen" });
			detail.AppendRecord(new object[] { 2, "cup" });
			detail.AppendRecord(new object[] { 2, "mug" });
			// The detail is indexed on PERSON, which MasterFields links to master.ID. Locating ID
			// 2 narrows it to cup and mug, and moving to ID 1 leaves only pen.
			detail.IndexFieldNames = "PERSON";
			detail.MasterFields = "ID";
			detail.MasterSource = new TDataSource((Component)null) { DataSet = master };
			master.Locate("ID", 2, 0);
			Assert.Equal(2, detail.RecordCount);
			master.First();
			Assert.Equal(1, detail.RecordCount);
			Assert.Equal("pen", detail.FieldByName("ITEM").AsString);
		}

		[Fact]
		public void FieldTextRules()
		{
			TClientDataSet ds = new TClientDataSet((Component)null);
			ds.FieldDefs.Add("ID", TFieldType.ftInteger);
			ds.FieldDefs.Add("PRICE", TFieldType.ftFloat);
			ds.CreateDataSet();
			ds.AppendRecord(new object[] { 7, 1234.5 });
			TField id = ds.FieldByName("ID");
			TFloatField price = (TFloatField)ds.FieldByName("PRICE");

			price.DisplayFormat = "0.00";
			// The expected text is formatted by .NET with the same pattern, so the current
			// culture's decimal separator matches on both sides.
			Assert.Equal(1234.5.ToString("0.00"), price.DisplayText);
			// The handler replaces the display text: 7 becomes "#7".
			id.OnGetText = (TField f, ref string text, bool display) => text = "#" + f.AsInteger;
			Assert.Equal("#7", id.DisplayText);

			// The setters are tried in Edit state. Non-numeric text and a value above MaxValue 10
			// each raise EDatabaseError, and Cancel then drops the edit.
			ds.Edit();
			Assert.Throws<EDatabaseError>(() => id.AsString = "abc");
			((TIntegerField)id).MaxValue = 10;
			Assert.Throws<EDatabaseError>(() => id.AsInteger = 11);
			ds.Cancel();
		}

		[Fact]
		public void DateAndTimeFieldsKeepTheirValueAfterPost()
		{
			TClientDataSet ds = new TClientDataSet((Component)null);
			ds.FieldDefs.Add("DAY", TFieldType.ftDate);
			ds.FieldDefs.Add("HOUR", TFieldType.ftTime);
			ds.CreateDataSet();
			ds.Append();
			ds.FieldByName("DAY").AsDateTime = new DateTime(2024, 5, 17);
			// A time is set as a fraction of a day: 14:30:15 is 52215 s / 86400 ≈ 0.6043.
			ds.FieldByName("HOUR").AsDateTime = new TimeSpan(14, 30, 15).TotalDays;
			ds.Post();
			Assert.Equal(new DateTime(2024, 5, 17), (DateTime)ds.FieldByName("DAY").AsDateTime);
			// The time-only field reads back on the 1899-12-30 base date with the time kept.
			Assert.Equal(new DateTime(1899, 12, 30, 14, 30, 15), (DateTime)ds.FieldByName("HOUR").AsDateTime);
		}

		[Fact]
		public void TimeStampFieldValueMovesByADurationAcrossMonthEnds()
		{
			TClientDataSet ds = new TClientDataSet((Component)null);
			ds.FieldDefs.Add("AT", TFieldType.ftTimeStamp);
			ds.CreateDataSet();
			ds.Append();
			ds.FieldByName("AT").AsSQLTimeStamp = new DateTime(2024, 1, 20, 10, 0, 0);
			ds.Post();
			TSQLTimeStamp at = ds.FieldByName("AT").AsSQLTimeStamp;
			// Jan 20 plus 15 days crosses the month end: 11 days reach Jan 31, and 4 more give Feb
			// 4. 10:00 plus 20 hours gives 06:00 the next day, and Jan 20 minus 20 days gives Dec
			// 31 of the year before.
			Assert.Equal(new DateTime(2024, 2, 4, 10, 0, 0), (DateTime)(at + new TSQLTimeStamp { Day = 15 }));
			Assert.Equal(new DateTime(2024, 1, 21, 6, 0, 0), (DateTime)(at + new TSQLTimeStamp { Hour = 20 }));
			Assert.Equal(new DateTime(2023, 12, 31, 10, 0, 0), (DateTime)(at - new TSQLTimeStamp { Day = 20 }));
			object value = ds.FieldByName("AT").AsVariant;
			// Convert.ToUInt64 throws on a negative value, so this holds only for a non-negative
			// value within long range.
			Assert.Equal((ulong)Convert.ToInt64(value), Convert.ToUInt64(value));
		}

		[Fact]
		public void ProviderFeedsAClientDataSet()
		{
			TClientDataSet source = People(new object[] { 1, "Ana" }, new object[] { 2, "Bia" });
			source.First();
			TDataSetProvider provider = new TDataSetProvider((Component)null);
			provider.DataSet = source;
			TClientDataSet ds = new TClientDataSet((Component)null);
			// Open pulls its fields and both rows from the source through the provider.
			ds.SetProvider(provider);
			ds.Open();
			Assert.Equal(2, ds.RecordCount);
			ds.Last();
			Assert.Equal("Bia", ds.FieldByName("NAME").AsString);
			Assert.Equal(2, ds.FieldByName("ID").AsInteger);
		}

		[Fact]
		public void ChangesAppliedThroughTheProvider()
		{
			TClientDataSet source = People(new object[] { 1, "Ana" }, new object[] { 2, "Bia" });
			source.MergeChangeLog();
			source.First();
			TDataSetProvider provider = new TDataSetProvider((Component)null);
			provider.DataSet = source;
			// With ResolveToDataSet set, applied updates are written into the source dataset
			// itself.
			provider.ResolveToDataSet = true;
			TClientDataSet ds = new TClientDataSet((Component)null);
			ds.SetProvider(provider);
			ds.Open();
			ds.First();
			ds.Edit();
			ds.FieldByName("NAME").AsString = "Eva";
			ds.Post();
			ds.AppendRecord(new object[] { 3, "Caio" });
			ds.Last();
			// Last is Caio, so Prior lands on Bia, which is the row deleted.
			ds.Prior();
			ds.Delete();
			// 0 errors allowed and 0 returned; afterwards the change log is empty and the source
			// reads "Eva,Caio".
			Assert.Equal(0, ds.ApplyUpdates(0));
			Assert.Equal(0, ds.ChangeCount);
			Assert.Equal("Eva,Caio", Names(source));
		}
	}
}
