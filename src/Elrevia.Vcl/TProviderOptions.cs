/*
 * Holds a set of TProviderOption values as ushort bit flags, where each member equals 1 shifted
 * left by the matching option's ordinal, so options combine with bitwise OR.
 */
using System;
using Elrevia.Delphi;

namespace Elrevia.Vcl
{
  // <summary>
  // typedef Set&lt;TProviderOption, poFetchBlobsOnDemand, poUseQuoteChar&gt; TProviderOptions
  // </summary>
  [Serializable]
  [TUnitName("Elrevia.Vcl.Provider")]
  [Flags]
  [TSetElementType(typeof(TProviderOption))]
  public enum TProviderOptions : ushort
  {
    poFetchBlobsOnDemand = 1, 
    poFetchDetailsOnDemand = 2, 
    poIncFieldProps = 4, 
    poCascadeDeletes = 8, 
    poCascadeUpdates = 16, 
    /// <summary>
    /// For example, poReadOnly has ordinal 5, so 1 &lt;&lt; 5 gives 32.
    /// </summary>
    poReadOnly = 32, 
    poAllowMultiRecordUpdates = 64, 
    poDisableInserts = 128, 
    poDisableEdits = 256, 
    poDisableDeletes = 512, 
    poNoReset = 1024, 
    poAutoRefresh = 2048, 
    poPropogateChanges = 4096, 
    poAllowCommandText = 8192, 
    poRetainServerOrder = 16384, 
    poUseQuoteChar = 32768
  }
} /* namespace Elrevia.Vcl */
