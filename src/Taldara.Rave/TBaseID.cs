using Elrevia.Delphi;

namespace Taldara.Rave
{
    /// <summary>
    /// The script engine's identifier (RvLEID). Its unit file RvLEID.cs stays out of the build with
    /// the inert scripting engine; this part gives the name RaveClass.cs's IdSearchState holds and
    /// joins RvLEID.cs's partial class when the engine comes back.
    /// </summary>
    [TUnitName("Taldara.Rave.RvLEID")]
    public partial class TBaseID
    {
    }
}
