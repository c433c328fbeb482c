using Elrevia.Delphi;

namespace Elrevia.Vcl
{
  // <summary>
  // typedef __fastcall void (__closure *TGetUsernameEvent)(System::TObject*
  // Sender, System::WideString &Username)
  // </summary>
  // <param name="Username">
  // /* out */
  // </param>
  [TUnitName("Elrevia.Vcl.DBClient")]
  public delegate void TGetUsernameEvent(object Sender, ref string Username);
} /* namespace Elrevia.Vcl */
