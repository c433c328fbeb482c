/*
 * Fans trace text out to the registered monitors. Register and Unregister change the list under a
 * lock on the list itself. Post copies the list, then gives each monitor its own block of
 * unmanaged memory holding the event. After a successful PostMessage the receiver owns that block;
 * after a failed one it is freed here. The public trace methods only format text (through
 * Statement for queries) and pass it to Post.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl
{
	/// <summary>
	/// Hands the trace of the IB classes (prepare, execute, fetch, connect, transactions,
	/// services) to every enabled monitor: each event is posted to the monitor's window as
	/// message 1025 carrying a TIBCustomSQLMonitor.b, which the monitor's window procedure reads
	/// and frees.
	/// </summary>
	[TUnitName("Elrevia.Vcl.IBSQLMonitor")]
	public class TIBSQLMonitorHook
	{
		internal List<TIBCustomSQLMonitor> FMonitors = new List<TIBCustomSQLMonitor>();

		public void RegisterMonitor(TIBCustomSQLMonitor SQLMonitor)
		{
			lock (FMonitors)
			{
				// Registering the same monitor twice leaves one entry.
				if (!FMonitors.Contains(SQLMonitor))
				{
					FMonitors.Add(SQLMonitor);
				}
			}
		}

		public void UnregisterMonitor(TIBCustomSQLMonitor SQLMonitor)
		{
			lock (FMonitors)
			{
				FMonitors.Remove(SQLMonitor);
			}
		}

		/// <summary>Asks the monitor to free itself on its own thread (message 45089).</summary>
		public void ReleaseMonitor(TIBCustomSQLMonitor Arg)
		{
			// Only posts the message; it returns before the monitor is freed.
			Windows.PostMessage((nint)Arg.Handle, 45089, 0, 0);
		}

		internal void Post(TTraceFlag DataType, string Msg)
		{
			TIBCustomSQLMonitor[] monitors;
			lock (FMonitors)
			{
				// The snapshot lets monitors register or unregister while posting runs, and keeps
				// PostMessage outside the lock.
				monitors = FMonitors.ToArray();
			}
			foreach (TIBCustomSQLMonitor monitor in monitors)
			{
				// Each monitor gets a separate block because each receiver frees the one it gets.
				TIBCustomSQLMonitor.b e = new TIBCustomSQLMonitor.b { FDataType = DataType, FMsg = Msg, FTimeStamp = DateTime.Now };
				IntPtr p = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(TIBCustomSQLMonitor.b)));
				Marshal.StructureToPtr(e, p, false);
				if (!Windows.PostMessage((nint)monitor.Handle, 1025, 0, p))
				{
					// A message that was not posted will never be read, so its block is freed
					// here.
					Marshal.FreeHGlobal(p);
				}
			}
		}

		internal static string Name(System.ComponentModel.Component C)
		{
			// A null component gives an empty name.
			return C == null ? "" : TComponentHelper.get_Name(C);
		}

		internal static string Statement(TIBSQL Query)
		{
			// An unnamed query takes its owner's name. Query "Q1" with text "SELECT 1" gives "Q1:
			// [{0}] SELECT 1", and SQLPrepare fills this to "Q1: [Prepare] SELECT 1".
			string owner = Name(Query) != "" ? Name(Query) : Name(TComponentHelper.get_Owner(Query));
			return owner + ": [" + "{0}" + "] " + Query.SQL.Text.Trim();
		}

		public void SQLPrepare(TIBSQL qry) { Post(TTraceFlag.tfQPrepare, string.Format(Statement(qry), "Prepare")); }

		public void SQLExecute(TIBSQL qry)
		{
			string text = string.Format(Statement(qry), "Execute");
			foreach (TIBXSQLVAR v in qry.FParams.FVars)
			{
				// Each parameter is added on its own line, as "NAME = value" or "<NULL>".
				text += Environment.NewLine + "  " + v.Name + " = " + (v.IsNull ? "<NULL>" : v.AsString);
			}
			Post(TTraceFlag.tfQExecute, text);
		}

		public void SQLFetch(TIBSQL qry) { Post(TTraceFlag.tfQFetch, string.Format(Statement(qry), "Fetch")); }
		public void DBConnect(TIBDatabase db) { Post(TTraceFlag.tfConnect, Name(db) + ": [Connect]"); }
		public void DBDisconnect(TIBDatabase db) { Post(TTraceFlag.tfConnect, Name(db) + ": [Disconnect]"); }
		public void TRStart(TIBTransaction tr) { Post(TTraceFlag.tfTransact, Name(tr) + ": [Start transaction]"); }
		public void ServiceStart(TIBCustomService service) { Post(TTraceFlag.tfService, Name(service) + ": [Start]"); }
		/// <summary>
		/// The action is shown as its enum name minus the first two characters.
		/// </summary>
		public void TREnd(TIBTransaction tr, TIBTransactionAction Action) { Post(TTraceFlag.tfTransact, Name(tr) + ": [" + Action.ToString().Substring(2) + "]"); }
	}
}
