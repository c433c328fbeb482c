using System;
using System.ComponentModel;
using Elrevia.Vcl;
using Xunit;

namespace Tests.DataCore
{
	public class DataSetTests
	{
		static MemDataSet People(params object[][] rows)
		{
			MemDataSet ds = new MemDataSet();
			ds.FieldDefs.Add("ID", TFieldType.ftInteger);
			ds.FieldDefs.Add("NAME", TFieldType.ftString, 20);
			ds.FieldDefs.Add("CITY", TFieldType.ftString, 20);
			ds.Open();
			foreach (object[] r in rows)
			{
				ds.Append();
				ds.FieldByName("ID").AsInteger = (int)r[0];
				ds.FieldByName("NAME").AsString = (string)r[1];
				ds.FieldByName("CITY").AsString = (string)r[2];
				ds.Post();
			}
			return ds;
		}

		[Fact]
		public void AppendPostEditCancelDelete()
		{
			MemDataSet ds = People(new object[] { 1, "Ana", "Rio" }, new object[] { 2, "Bia", "Lima" });
			int posts = 0;
			ds.AfterPost = d => posts++;
			Assert.Equal(2, ds.RecordCount);
			Assert.Equal(TDataSetState.dsBrowse, ds.State);

			ds.First();
			ds.Edit();
			ds.FieldByName("NAME").AsString = "Eva";
			ds.Cancel();
			Assert.Equal("Ana", ds.FieldByName("NAME").AsString);

			ds.Edit();
			ds.FieldByName("NAME").AsString = "Eva";
			ds.Post();
			Assert.Equal(1, posts);
			ds.Next();
			ds.First();
			Assert.Equal("Eva", ds.FieldByName("NAME").AsString);

			ds.Delete();
			Assert.Equal(1, ds.RecordCount);
			Assert.Equal(2, ds.FieldByName("ID").AsInteger);
		}

		[Fact]
		public void LocateAndLookupWithSeveralKeys()
		{
			MemDataSet ds = People(new object[] { 1, "Ana", "Rio" }, new object[] { 2, "Ana", "Lima" }, new object[] { 3, "Caio", "Lima" });
			Assert.True(ds.Locate("NAME;CITY", new object[] { "ana", "LIMA" }, TLocateOptions.loCaseInsensitive));
			Assert.Equal(2, ds.FieldByName("ID").AsInteger);
			Assert.False(ds.Locate("NAME;CITY", new object[] { "Caio", "Rio" }, 0));
			Assert.Equal(2, ds.FieldByName("ID").AsInteger);
			Assert.True(ds.Locate("NAME", "Ca", TLocateOptions.loPartialKey));
			Assert.Equal(3, ds.FieldByName("ID").AsInteger);

			Assert.Equal("Rio", ds.Lookup("ID;NAME", new object[] { 1, "Ana" }, "CITY"));
			Assert.Null(ds.Lookup("ID;NAME", new object[] { 1, "Caio" }, "CITY"));
			Assert.Equal(3, ds.FieldByName("ID").AsInteger);
		}

		[Fact]
		public void FilterRecordHidesRows()
		{
			MemDataSet ds = People(new object[] { 1, "Ana", "Rio" }, new object[] { 2, "Bia", "Lima" }, new object[] { 3, "Caio", "Lima" });
			ds.OnFilterRecord = (TDataSet d, ref bool accept) => accept = d.FieldByName("CITY").AsString == "Lima";
			ds.Filtered = true;
			ds.First();
			string seen = "";
			while (!ds.Eof) { seen += ds.FieldByName("ID").AsString; ds.Next(); }
			Assert.Equal("23", seen);
		}

		[Fact]
		public void LookupAndCalculatedFields()
		{
			MemDataSet cities = new MemDataSet();
			cities.FieldDefs.Add("CODE", TFieldType.ftString, 5);
			cities.FieldDefs.Add("TITLE", TFieldType.ftString, 20);
			cities.Open();
			cities.AppendRecord(new object[] { "RJ", "Rio de Janeiro" });
			cities.AppendRecord(new object[] { "LI", "Lima" });

			MemDataSet ds = new MemDataSet();
			ds.FieldDefs.Add("NAME", TFieldType.ftString, 20);
			ds.FieldDefs.Add("CITY", TFieldType.ftString, 5);
			foreach (TFieldDef def in new[] { ds.FieldDefs[0], ds.FieldDefs[1] }) def.CreateField(ds, null, "", true);
			TStringField title = new TStringField((Component)null) { FieldName = "CITY_TITLE", FieldKind = TFieldKind.fkLookup, Size = 20,
				LookupDataSet = cities, KeyFields = "CITY", LookupKeyFields = "CODE", LookupResultField = "TITLE" };
			title.DataSet = ds;
			TIntegerField len = new TIntegerField((Component)null) { FieldName = "NAME_LEN", FieldKind = TFieldKind.fkCalculated };
			len.DataSet = ds;
			ds.OnCalcFields = d => d.FieldByName("NAME_LEN").AsInteger = d.FieldByName("NAME").AsString.Length;
			ds.Open();
			ds.AppendRecord(new object[] { "Ana", "LI" });

			ds.First();
			Assert.Equal("Lima", ds.FieldByName("CITY_TITLE").AsString);
			Assert.Equal(3, ds.FieldByName("NAME_LEN").AsInteger);
		}

		[Fact]
		public void FieldTextRules()
		{
			MemDataSet ds = new MemDataSet();
			ds.FieldDefs.Add("ID", TFieldType.ftInteger);
			ds.FieldDefs.Add("PRICE", TFieldType.ftFloat);
			ds.Open();
			ds.AppendRecord(new object[] { 7, 1234.5 });
			TField id = ds.FieldByName("ID");
			TFloatField price = (TFloatField)ds.FieldByName("PRICE");

			price.DisplayFormat = "0.00";
			Assert.Equal(1234.5.ToString("0.00"), price.DisplayText);
			id.OnGetText = (TField f, ref string text, bool display) => text = "#" + f.AsInteger;
			Assert.Equal("#7", id.DisplayText);

			ds.Edit();
			Assert.Throws<EDatabaseError>(() => id.AsString = "abc");
			((TIntegerField)id).MaxValue = 10;
			Assert.Throws<EDatabaseError>(() => id.AsInteger = 11);
			ds.Cancel();
		}
	}
}
