using Elrevia.Delphi;

namespace Elrevia.Vcl
{
  // <summary>
  // enum TReconcileAction
  // </summary>
  [TUnitName("Elrevia.Vcl.DBClient")]
  public enum TReconcileAction : byte
  {
    /// <summary>
    /// Ordinals 0 to 5 in this order; the value may travel as a byte, so keep the order.
    /// </summary>
    raSkip, 
    raAbort, 
    raMerge, 
    raCorrect, 
    raCancel, 
    raRefresh
  }
} /* namespace Elrevia.Vcl */
