using System;
using Elrevia.Delphi;
using Elrevia.Vcl;

namespace Elrevia.Vcl
{
  // <summary>
  // typedef __fastcall void (__closure *TReconcileErrorEvent)(
  // TCustomClientDataSet* DataSet, EReconcileError* E, TUpdateKind UpdateKind,
  // TReconcileAction &Action)
  // </summary>
  [TUnitName("Elrevia.Vcl.DBClient")]
  public delegate void TReconcileErrorEvent(TCustomClientDataSet DataSet, EReconcileError E, TUpdateKind 
    UpdateKind, ref TReconcileAction Action);
} /* namespace Elrevia.Vcl */
