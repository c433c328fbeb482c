using Elrevia.Delphi;

namespace Elrevia.Vcl
{
  // <summary>
  // typedef void __fastcall (*pfCHANGECallBack)(int iClientData)
  // </summary>
  [TUnitName("Elrevia.Vcl.DSIntf")]
  public delegate void pfCHANGECallBack(int iClientData);
} /* namespace Elrevia.Vcl */
