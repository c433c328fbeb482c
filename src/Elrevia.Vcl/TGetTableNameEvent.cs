using Elrevia.Delphi;
using Elrevia.Vcl;

namespace Elrevia.Vcl
{
  // <summary>
  // typedef __fastcall void (__closure *TGetTableNameEvent)(System::TObject*
  // Sender, TDataSet* DataSet, System::WideString &TableName)
  // </summary>
  // <param name="TableName">
  // /* out */
  // </param>
  [TUnitName("Elrevia.Vcl.Provider")]
  public delegate void TGetTableNameEvent(object Sender, TDataSet DataSet, ref string TableName);
} /* namespace Elrevia.Vcl */
