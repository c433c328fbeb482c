/*
 * Keeps the names of two default output formats in a static array, built once when the struct is
 * first used.
 */
namespace Taldara.Rave {
    using System.Drawing;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    [StructLayout(LayoutKind.Sequential, Pack=1, Size=1)]
    internal struct OutputFormatNames
    {
        internal static string[] DefOutputStr;
        static OutputFormatNames()
        {
            // Forces the RpFormSetup type initializer to run before the names are assigned.
            RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RpFormSetup).TypeHandle);
            DefOutputStr = new string[] { "Rave Snapshot File (NDR)", "Native Printer Output (PRN)" };
        }
    }
}
