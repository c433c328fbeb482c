using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl.Units {
    /// <summary>The IBUtils unit. The IB units run its initialization first; none of them calls a routine of it yet.</summary>
    [TUnitName("Elrevia.Vcl.IBUtils")]
    public sealed class IBUtils {
        static IBUtils() {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
        }
    }
}
