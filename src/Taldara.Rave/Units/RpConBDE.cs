using Elrevia.Delphi;

namespace Taldara.Rave.Units
{
    /// <summary>
    /// The RpConBDE unit: the table and query connections (RpConDS.cs). The unit itself holds no globals.
    /// </summary>
    [TUnitName("Taldara.Rave.RpConBDE")]
    public sealed class RpConBDE
    {
    }
}
