using Elrevia.Delphi;

namespace Taldara.Rave
{
    /// <summary>A string kept as an object, for string lists' Objects (unit RpDefine).</summary>
    public partial class TRPStringObject
    {
        public string Value;

        public TRPStringObject(string InitValue)
        {
            Value = InitValue;
        }
    }
}
