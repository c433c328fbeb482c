using Elrevia.Delphi;

namespace Taldara.Rave
{
    /// <summary>What a data connection tells of one column: name, type, width and descriptions.</summary>
    [TUnitName("Taldara.Rave.RvData")]
    public class TRaveDataFieldInfo
    {
        public string FieldName;
        public TRPDataType DataType;
        public int Width;
        public string FullName;
        public string Description;
    }
}
