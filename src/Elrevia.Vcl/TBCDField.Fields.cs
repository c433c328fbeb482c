using System.ComponentModel;
using Elrevia.Delphi;

namespace Elrevia.Vcl
{
	/// <summary>The range, precision and display settings of a BCD field.</summary>
	public partial class TBCDField
	{
		internal bool FCurrency;
		internal bool FCheckRange;
		internal int FPrecision;
		internal Currency FMinValue;
		internal Currency FMaxValue;

		public TBCDField(Component AOwner) : base(AOwner)
		{
			SetDataType(TFieldType.ftBCD);
			FSize = 4;
			FValidChars = "+-0123456789.,".ToCharArray();
		}
	}
}
