/*
 * Holds no data; its static constructor runs the Elrevia.Delphi.Units.System and Types type
 * initializers in that order, and its __SystemInit body is empty.
 */
namespace Elrevia.Vcl.Units {
    using Elrevia.Vcl;
    using System.Runtime.CompilerServices;

    internal sealed class Windows {
        static Windows() {
            RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
            __SystemInit();
        }

        internal static void __SystemInit() {
        }
    }
}
