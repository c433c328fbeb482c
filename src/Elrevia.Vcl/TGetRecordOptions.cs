using System;
using Elrevia.Delphi;

namespace Elrevia.Vcl
{
  // <summary>
  // typedef Set&lt;TGetRecordOption, grMetaData, grXMLUTF8&gt; TGetRecordOptions
  // </summary>
  [Serializable]
  [TSetElementType(typeof(TGetRecordOption))]
  [Flags]
  [TUnitName("Elrevia.Vcl.Provider")]
  public enum TGetRecordOptions : byte
  {
    /// <summary>
    /// Each value is 1 shifted left by the matching TGetRecordOption ordinal, e.g. grXML ordinal 2
    /// gives 4; combine with bitwise or.
    /// </summary>
    grMetaData = 1, 
    grReset = 2, 
    grXML = 4, 
    grXMLUTF8 = 8
  }
} /* namespace Elrevia.Vcl */
