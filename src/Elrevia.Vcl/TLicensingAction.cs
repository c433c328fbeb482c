/*
 * Two byte ordinals: LicenseAdd is 0 and LicenseRemove is 1.
 */
using Elrevia.Delphi;


namespace Elrevia.Vcl
{
    using Elrevia.Vcl;

    public enum TLicensingAction : byte
    {
        LicenseAdd = 0,
        LicenseRemove = 1
    }
};
