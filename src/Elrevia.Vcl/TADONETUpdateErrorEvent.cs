/*
 * Handler signature whose ref UpdateAction and ClearError let the handler hand its choices back to
 * the caller.
 */
using Elrevia.Delphi;

namespace Elrevia.Vcl
{
	[TUnitName("Elrevia.Vcl.ADONETDb")]
	public delegate void TADONETUpdateErrorEvent(TDataSet DataSet, object Row, TUpdateKind UpdateKind, ref TBeforeUpdateAction UpdateAction, ref bool ClearError);
}
