using System;
using Elrevia.Delphi;

namespace Elrevia.Vcl
{
  // <summary>
  // typedef int __fastcall (*pfFLDComp)(int iClientData, void * pVal1, void *
  // pVal2)
  // </summary>
  [TUnitName("Elrevia.Vcl.DSIntf")]
  public delegate int pfFLDComp(int iClientData, nint pVal1, nint pVal2);
} /* namespace Elrevia.Vcl */
