using Elrevia.Delphi;

namespace Elrevia.Vcl
{
  // <summary>
  // enum TPcktFldStatus
  // </summary>
  [TUnitName("Elrevia.Vcl.DSIntf")]
  public enum TPcktFldStatus : uint
  {
    /// <summary>
    /// Ordinals run 0 to 2 in this order; inserting a member shifts later values.
    /// </summary>
    fldIsChanged, 
    fldIsNull, 
    fldIsUnChanged
  }
} /* namespace Elrevia.Vcl */
