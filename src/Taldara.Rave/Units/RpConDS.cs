using Elrevia.Delphi;

namespace Taldara.Rave.Units
{
    /// <summary>
    /// The RpConDS unit: the data-set connections (TRvDataSetConnection and its kin, RpConDS.cs). Programs load the unit to have those classes registered; the unit itself holds no globals.
    /// </summary>
    [TUnitName("Taldara.Rave.RpConDS")]
    public sealed class RpConDS
    {
    }
}
