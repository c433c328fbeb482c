using System.Threading;

namespace Elrevia.Vcl {
    /// <summary>SyncObjs' critical section over a Monitor: Enter/Leave (Acquire/Release) around shared state.</summary>
    public class TCriticalSection {
        readonly object FLock = new object();
        public void Enter() { Monitor.Enter(FLock); }
        public void Leave() { Monitor.Exit(FLock); }
        public void Acquire() { Enter(); }
        public void Release() { Leave(); }
    }
}
