/*
 * Lists sixteen provider option values with byte ordinals 0 through 15, where each ordinal is the
 * bit position of the same-named flag in TProviderOptions.
 */
using Elrevia.Delphi;

namespace Elrevia.Vcl
{
  // <summary>
  // enum TProviderOption
  // </summary>
  [TUnitName("Elrevia.Vcl.Provider")]
  public enum TProviderOption : byte
  {
    poFetchBlobsOnDemand, 
    poFetchDetailsOnDemand, 
    poIncFieldProps, 
    poCascadeDeletes, 
    poCascadeUpdates, 
    poReadOnly, 
    poAllowMultiRecordUpdates, 
    poDisableInserts, 
    poDisableEdits, 
    poDisableDeletes, 
    poNoReset, 
    poAutoRefresh, 
    poPropogateChanges, 
    poAllowCommandText, 
    poRetainServerOrder, 
    /// <summary>
    /// Ordinal 15 is the highest, which matches the top bit of a ushort.
    /// </summary>
    poUseQuoteChar
  }
} /* namespace Elrevia.Vcl */
