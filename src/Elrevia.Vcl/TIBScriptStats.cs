/*
 * Measures a run by taking four server counters at Start and subtracting them at Stop, with
 * elapsed time from DateTime.Now. When no connected database is there at Start, no snapshot is
 * taken, and Stop sets only Elapsed, leaving the counters as Clear or an earlier run set them.
 */
using System;
using Elrevia.Delphi;
using FirebirdSql.Data.FirebirdClient;

namespace Elrevia.Vcl
{
    /// <summary>
    /// What a script run cost the database: elapsed time and the change in page reads, writes,
    /// fetches and memory between Start and Stop, read from the server (FbDatabaseInfo).
    /// </summary>
    [TUnitName("Elrevia.Vcl.IBScript")]
    public class TIBScriptStats
    {
        public TIBDatabase Database;
        public TimeSpan Elapsed;
        public long Reads, Writes, Fetches, DeltaMem, StartingMem;
        private DateTime FStart;
        private long[] FAtStart;

        internal long[] Counters()
        {
            FbDatabaseInfo info = new FbDatabaseInfo(Database.FConnection);
            // The array order matters, because Start and Stop index it as 0 reads, 1 writes, 2
            // fetches, 3 current memory.
            return new long[] { info.GetReads(), info.GetWrites(), info.GetFetches(), info.GetCurrentMemory() };
        }

        public void Clear()
        {
            Elapsed = TimeSpan.Zero;
            Reads = Writes = Fetches = DeltaMem = StartingMem = 0;
            FAtStart = null;
        }

        public void Start()
        {
            FStart = DateTime.Now;
            FAtStart = Database != null && Database.Connected ? Counters() : null;
            // StartingMem is the memory counter at Start, or 0 without a snapshot.
            StartingMem = FAtStart == null ? 0 : FAtStart[3];
        }

        public void Stop()
        {
            Elapsed = DateTime.Now - FStart;
            // Example: reads at 120 on Start and 150 on Stop give Reads = 30. DeltaMem is negative
            // when memory fell.
            if (FAtStart != null && Database != null && Database.Connected)
            {
                long[] now = Counters();
                Reads = now[0] - FAtStart[0];
                Writes = now[1] - FAtStart[1];
                Fetches = now[2] - FAtStart[2];
                DeltaMem = now[3] - FAtStart[3];
            }
        }

        public void Free()
        {
        }
    }
}
