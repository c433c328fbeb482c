using Elrevia.Delphi;
using Elrevia.Vcl;

namespace Elrevia.Vcl
{
  // <summary>
  // typedef __fastcall void (__closure *TResolverErrorEvent)(System::TObject*
  // Sender, TCustomClientDataSet* DataSet, Elrevia::Dbcommon::EUpdateError* E,
  // TUpdateKind UpdateKind, TResolverResponse &Response)
  // </summary>
  // <param name="Response">
  // /* out */
  // </param>
  [TUnitName("Elrevia.Vcl.Provider")]
  public delegate void TResolverErrorEvent(object Sender, TCustomClientDataSet DataSet, EUpdateError E, 
    TUpdateKind UpdateKind, ref TResolverResponse Response);
} /* namespace Elrevia.Vcl */
