using Elrevia.Delphi;
using Elrevia.Vcl;

namespace Elrevia.Vcl
{
  // <summary>
  // enum TResolverResponse
  // </summary>
  [TUnitName("Elrevia.Vcl.Provider")]
  public enum TResolverResponse : byte
  {
    /// <summary>
    /// Values are the ordinals 0 to 4 in this order; callers may store them as a byte, so keep the
    /// order.
    /// </summary>
    rrSkip, 
    rrAbort, 
    rrMerge, 
    rrApply, 
    rrIgnore
  }
} /* namespace Elrevia.Vcl */
