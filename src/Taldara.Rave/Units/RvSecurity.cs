/*
 * Makes the simple and lookup security controllers available through RaveRegister, which keeps no
 * state: it registers each controller's prototype as a class, then lists the same prototype as a
 * Rave data object under a display name passed through RpDefine.Trans.
 */
using Elrevia.Delphi;
using Elrevia.Vcl.Units;

namespace Taldara.Rave.Units
{
    /// <summary>The RvSecurity unit: registers the simple and lookup security controllers as data objects.</summary>
    [TUnitName("Taldara.Rave.RvSecurity")]
    public sealed class RvSecurity
    {
        public static void RaveRegister()
        {
            Classes.RegisterClass(TRaveSimpleSecurity.SimpleSecurityFactory.simpleSecurityPrototype);
            Classes.RegisterClass(TRaveLookupSecurity.LookupSecurityFactory.lookupSecurityPrototype);
            RvClass.RegisterRaveDataObject(RpDefine.Trans("Simple Security Controller"), TRaveSimpleSecurity.SimpleSecurityFactory.simpleSecurityPrototype);
            RvClass.RegisterRaveDataObject(RpDefine.Trans("Data Lookup Security Controller"), TRaveLookupSecurity.LookupSecurityFactory.lookupSecurityPrototype);
        }
    }
}
