/*
 * Fills a two-row dataset, closes and reopens it, and checks that reopening leaves the cursor on
 * the first row rather than at the end.
 */
using Elrevia.Vcl;
using Xunit;

namespace Tests.DataCore
{
	/// <summary>TDataSet itself, through a plain descendant.</summary>
	public class DataSetTests
	{
		[Fact]
		public void OpenedDataSetStandsOnItsFirstRecord()
		{
			MemDataSet ds = new MemDataSet();
			ds.FieldDefs.Add("NAME", TFieldType.ftString, 20);
			ds.Open();
			foreach (string name in new[] { "Ana", "Bia" })
			{
				ds.Append();
				ds.FieldByName("NAME").AsString = name;
				ds.Post();
			}
			ds.Close();
			ds.Open();
			Assert.False(ds.Eof);
			Assert.Equal("Ana", ds.FieldByName("NAME").AsString);
		}
	}
}
