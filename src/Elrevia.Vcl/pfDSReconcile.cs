using System;
using Elrevia.Delphi;

namespace Elrevia.Vcl
{
  // <summary>
  // typedef int __fastcall (*pfDSReconcile)(int iClientData, int iRslt,
  // unsigned char iAction, int iResponse, int iErrCode, System::MarshaledString
  // pErrMessage, System::MarshaledString pErrContext, void * pRecUpd, void *
  // pRecOrg, void * pRecConflict)
  // </summary>
  // <param name="iAction">
  // [in]
  // </param>
  // <param name="pErrMessage">
  // [in]
  // </param>
  // <param name="pErrContext">
  // [in]
  // </param>
  // <param name="pRecUpd">
  // [in]
  // </param>
  // <param name="pRecOrg">
  // [in]
  // </param>
  // <param name="pRecConflict">
  // [in]
  // </param>
  [TUnitName("Elrevia.Vcl.DSIntf")]
  public delegate int pfDSReconcile(int iClientData, int iRslt, [DSAttr] byte iAction, int iResponse, int iErrCode, string pErrMessage, string pErrContext, nint pRecUpd, nint pRecOrg, nint pRecConflict);
} /* namespace Elrevia.Vcl */
