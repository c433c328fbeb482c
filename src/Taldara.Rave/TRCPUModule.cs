using Elrevia.Delphi;

namespace Taldara.Rave
{
    /// <summary>
    /// The script engine's compiled module (RvLEModule). RvLEModule.cs stays out of the build with
    /// the inert scripting engine; this part gives the name RaveClass.cs's IdSearchState holds.
    /// When the engine comes back, RvLEModule.cs's class (base TRaveModule) is marked partial and
    /// continues this one.
    /// </summary>
    [TUnitName("Taldara.Rave.RvLEModule")]
    public partial class TRCPUModule
    {
    }
}
