using System;
using Elrevia.Delphi;

namespace Elrevia.Vcl
{
  // <summary>
  // typedef __int16 __fastcall (*pfDSCalcField)(int iClientData, void *
  // pRecBuf)
  // </summary>
  [TUnitName("Elrevia.Vcl.DSIntf")]
  public delegate ushort pfDSCalcField(int iClientData, nint pRecBuf);
} /* namespace Elrevia.Vcl */
