/*
 * Byte-sized set of four update choices, numbered from abort (0) to apply (3).
 */
using Elrevia.Delphi;

namespace Elrevia.Vcl
{
	[TUnitName("Elrevia.Vcl.ADONETDb")]
	public enum TBeforeUpdateAction : byte
	{
		buaAbort = 0,
		buaRevert = 1,
		buaAccept = 2,
		buaApply = 3
	}
}
