using Elrevia.Delphi;

namespace Elrevia.Vcl
{
	/// <summary>Names the generator that fills a field of a TIBDataSet (Field, Generator, IncrementBy, ApplyEvent).</summary>
	[TUnitName("Elrevia.Vcl.IBCustomDataSet")]
	public class TIBGeneratorField
	{
		public string Field = "";
		public string Generator = "";
		public int IncrementBy = 1;
		public TIBGeneratorApplyEvent ApplyEvent;
	}
}
