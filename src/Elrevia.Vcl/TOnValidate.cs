using Elrevia.Delphi;
using Elrevia.Vcl;

namespace Elrevia.Vcl
{
  // <summary>
  // typedef __fastcall void (__closure *TOnValidate)(System::OleVariant Delta);
  // </summary>
  [TUnitName("Elrevia.Vcl.Provider")]
  public delegate void TOnValidate([OleVariant] object Delta);
} /* namespace Elrevia.Vcl */
