/*
 * Checks that ParseSQL turns each colon-prefixed parameter name outside quoted literals, quoted
 * names included, into ?, leaves colons inside quotes alone, and that ParamByName finds names
 * regardless of case and throws for unknown ones.
 */
using Elrevia.Vcl;
using Xunit;

namespace Tests.DataCore
{
	public class ParamsTests
	{
		[Fact]
		public void ParseSQLMakesOneParamPerNameOutsideQuotes()
		{
			TParams ps = new TParams();
			string sql = ps.ParseSQL("select * from NAKLS where ID = :ID and NAME <> ':X' and T = '::' and D >= :\"From Date\"", true);
			Assert.Equal("select * from NAKLS where ID = ? and NAME <> ':X' and T = '::' and D >= ?", sql);
			Assert.Equal(2, ps.Count);
			Assert.Equal("From Date", ps[1].Name);
			ps.ParamByName("id").AsInteger = 5;
			// Setting AsInteger also gives the parameter its ftInteger DataType.
			Assert.Equal(TFieldType.ftInteger, ps[0].DataType);
			Assert.Throws<EDatabaseError>(() => ps.ParamByName("NONE"));
		}
	}
}
