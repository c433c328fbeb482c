using Elrevia.Delphi;

namespace Taldara.Rave.Units
{
    /// <summary>
    /// The RpMBCS unit: multi-byte character helpers of the output side. Its classes are loaded by RvProj; no caller uses a member of the unit itself.
    /// </summary>
    [TUnitName("Taldara.Rave.RpMBCS")]
    public sealed class RpMBCS
    {
    }
}
