using System;
using Elrevia.Delphi;

namespace Elrevia.Vcl
{
  // <summary>
  // typedef int __fastcall (*pfDSReconcile_MD)(int iClientData, int iRslt, char
  // iAction, int iErrResponse, int iErrCode, System::MarshaledString
  // pErrMessage, System::MarshaledString pErrContext, void * pRecUpd, void *
  // pRecOrg, void * pRecConflict, int iLevels, void * piFieldIDs)
  // </summary>
  [TUnitName("Elrevia.Vcl.DSIntf")]
  public delegate int pfDSReconcile_MD(int iClientData, int iRslt, [DSAttr] byte iAction, int iErrResponse, int iErrCode, string pErrMessage, string pErrContext, nint pRecUpd, nint pRecOrg, nint pRecConflict, int iLevels, nint piFieldIDs);
} /* namespace Elrevia.Vcl */
