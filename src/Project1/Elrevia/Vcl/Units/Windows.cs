/*
 * The static constructor forces the System and Types unit classes to initialize and then calls
 * Initialize, which is empty, so any use of Windows runs that chain first.
 */
namespace Elrevia.Vcl.Units
{
    using Elrevia.Delphi;
    using Elrevia.Delphi.Units;
    using Elrevia.Vcl;

    using System.Runtime.CompilerServices;

    internal sealed class Windows
    {
        static Windows()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Types).TypeHandle);
            Initialize();
        }

        internal static void Initialize()
        { }

    }
}
