using Elrevia.Delphi;
using Elrevia.Vcl;

namespace Elrevia.Vcl
{
  // <summary>
  // typedef __fastcall void (__closure *TProviderDataEvent)(System::TObject*
  // Sender, TCustomClientDataSet* DataSet)
  // </summary>
  [TUnitName("Elrevia.Vcl.Provider")]
  public delegate void TProviderDataEvent(object Sender, TCustomClientDataSet DataSet);
} /* namespace Elrevia.Vcl */
