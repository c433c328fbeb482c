using Elrevia.Delphi;

namespace Elrevia.Vcl.Units {
    /// <summary>The SyncObjs unit (TCriticalSection); it has no globals.</summary>
    [TUnitName("Elrevia.Vcl.SyncObjs")]
    public sealed class SyncObjs {
        static SyncObjs() { }
    }
}
