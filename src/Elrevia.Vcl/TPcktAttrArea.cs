using Elrevia.Delphi;

namespace Elrevia.Vcl
{
  // <summary>
  // enum TPcktAttrArea
  // </summary>
  [TUnitName("Elrevia.Vcl.DSIntf")]
  public enum TPcktAttrArea : uint
  {
    /// <summary>
    /// Ordinals 0 and 1 are fixed by order and stored in a uint.
    /// </summary>
    fldAttrArea, 
    pcktAttrArea
  }
} /* namespace Elrevia.Vcl */
