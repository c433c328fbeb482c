using System;
using Elrevia.Delphi;

namespace Elrevia.Vcl
{
  // <summary>
  // typedef Elrevia::Std::pascal_bool (__fastcall *pfDSFilter)(int iClientData,
  // void * pRecBuf)
  // </summary>
  // <returns>
  // Elrevia::Std::pascal_bool
  // </returns>
  [TUnitName("Elrevia.Vcl.DSIntf")]
  public delegate LongBool pfDSFilter(int iClientData, nint pRecBuf);
} /* namespace Elrevia.Vcl */
