using Elrevia.Delphi;
using Elrevia.Vcl;

namespace Elrevia.Vcl
{
  // <summary>
  // typedef __fastcall void (__closure *TGetParamsEvent)(TDataSet* DataSet,
  // Classes::TList* Params)
  // </summary>
  [TUnitName("Elrevia.Vcl.Provider")]
  public delegate void TGetParamsEvent(TDataSet DataSet, TList Params);
} /* namespace Elrevia.Vcl */
