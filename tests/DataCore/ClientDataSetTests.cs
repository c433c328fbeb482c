using System;
using System.ComponentModel;
using Elrevia.Vcl;
using Xunit;

namespace Tests.DataCore
{
	public class ClientDataSetTests
	{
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
			ds.Cancel();
			Assert.Equal("Ana", ds.FieldByName("NAME").AsString);
			ds.Edit();
			ds.FieldByName("NAME").AsString = "Eva";
			ds.Post();
			ds.Last();
			ds.First();
			Assert.Equal("Eva", ds.FieldByName("NAME").AsString);
			ds.Delete();
			Assert.Equal(1, ds.RecordCount);
			Assert.Equal(2, ds.FieldByName("ID").AsInteger);
		}
	}
}
