using Elrevia.Delphi;

namespace Elrevia.Vcl
{
  // <summary>
  // enum TGetRecordOption
  // </summary>
  [TUnitName("Elrevia.Vcl.Provider")]
  public enum TGetRecordOption : byte
  {
    /// <summary>
    /// Each member's ordinal is the bit index in TGetRecordOptions, so reordering breaks that
    /// mapping.
    /// </summary>
    grMetaData, 
    grReset, 
    grXML, 
    grXMLUTF8
  }
} /* namespace Elrevia.Vcl */
