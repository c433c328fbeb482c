/*
 * Runs a subclass's Execute on a background thread, started at construction or later by Resume or
 * Start. Once Execute returns or throws, Run marks the thread finished, calls OnTerminate under
 * the shared lock and disposes the object if FreeOnTerminate is set. Synchronize runs the method
 * on the calling thread while holding one static lock shared by every TThread, so no two
 * synchronized methods overlap.
 */
using System;
using System.Threading;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>A worker thread (Classes.TThread): Execute runs on it; Synchronize runs a method on the main thread's turn.</summary>
    [TUnitName("Elrevia.Vcl.Classes")]
    public abstract class TThread : IDisposable {
        readonly Thread FThread;
        readonly ManualResetEvent FStarted = new ManualResetEvent(false);
        bool FTerminated, FFinished, FSuspended;
        public bool FreeOnTerminate;
        public int ReturnValue;
        public TNotifyEvent OnTerminate;
        static readonly object SyncLock = new object();

        protected TThread(bool CreateSuspended) {
            // As a background thread it does not keep the process alive when the process ends.
            FThread = new Thread(Run) { IsBackground = true };
            FSuspended = CreateSuspended;
            if (!CreateSuspended) { FThread.Start(); }
        }

        protected abstract void Execute();

        void Run() {
            try { Execute(); }
            finally {
                FFinished = true;
                if (OnTerminate != null) Synchronize(() => OnTerminate(this));
                if (FreeOnTerminate) Dispose();
            }
        }

        public void Resume() {
            // The thread is started only once: a thread not created suspended, or one already
            // resumed, returns here.
            if (!FSuspended) return;
            FSuspended = false;
            FThread.Start();
        }

        public void Start() { Resume(); }
        public void Terminate() { FTerminated = true; }
        public bool Terminated { get { return FTerminated; } }
        public bool Suspended { get { return FSuspended; } }
        public bool Finished { get { return FFinished; } }

        public int WaitFor() {
            if (FThread.IsAlive) FThread.Join();
            return ReturnValue;
        }

        /// <summary>Runs Method while no other synchronized method runs.</summary>
        protected void Synchronize(TThreadMethod Method) {
            lock (SyncLock) Method();
        }

        public static void Synchronize(TThread AThread, TThreadMethod Method) {
            lock (SyncLock) Method();
        }

        public virtual void Dispose() {
            // Only another thread waits here; when Run disposes the object itself, FFinished is
            // already true, so it returns at once instead of joining its own thread.
            if (!FFinished && FThread.IsAlive && Thread.CurrentThread != FThread) { Terminate(); WaitFor(); }
        }

        public void Free() { TObjectHelper.Free(this); }
    }
}
