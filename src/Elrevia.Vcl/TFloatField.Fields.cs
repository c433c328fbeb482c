/*
 * Holds a float field's currency flag, range bounds and precision, which is 15 digits unless
 * changed.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Elrevia.Vcl
{
	/// <summary>The range and display settings of a float field.</summary>
	public partial class TFloatField
	{
		internal bool FCurrency;
		internal bool FCheckRange;
		internal int FPrecision = 15;
		internal double FMinValue;
		internal double FMaxValue;

		public TFloatField(Component AOwner) : base(AOwner)
		{
			SetDataType(TFieldType.ftFloat);
			// Typing accepts only digits, signs, '.' and ',' and an exponent letter.
			FValidChars = "+-0123456789.,Ee".ToCharArray();
		}
	}
}
