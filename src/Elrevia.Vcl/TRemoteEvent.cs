using Elrevia.Delphi;
using Elrevia.Vcl;

namespace Elrevia.Vcl
{
  // <summary>
  // typedef __fastcall void (__closure *TRemoteEvent)(System::TObject* Sender
  // , System::OleVariant &OwnerData)
  // </summary>
  // <param name="OwnerData">
  // /* out */
  // </param>
  [TUnitName("Elrevia.Vcl.DBClient")]
  public delegate void TRemoteEvent(object Sender, [OleVariant] ref object OwnerData);
} /* namespace Elrevia.Vcl */
