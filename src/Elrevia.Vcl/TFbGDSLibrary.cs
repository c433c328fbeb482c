/*
 * Emulates the client library's service-manager entry points on top of FirebirdClient. Attach
 * checks the sign-in by asking the server for its version, then pins a TService in a GCHandle
 * whose IntPtr becomes the handle. Service turns a handle back into its TService, and detach frees
 * it, so every other call needs a handle from attach that has not been detached. Start parses the
 * Spb and runs a log or statistics task whose ServiceOutput lines are queued on the TService.
 * Query drains that queue and answers the other items from FbServerProperties.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using Elrevia.Vcl.Units;
using FirebirdSql.Data.FirebirdClient;
using FirebirdSql.Data.Services;

namespace Elrevia.Vcl
{
	/// <summary>
	/// The client library's service-manager calls over FirebirdClient's services. A handle stands for the
	/// sign-in; a started service (7 the server log, 11 database statistics) runs on the server at once and
	/// its output lines wait here for the queries 62 (a line), 63 (as much as fits) and 67 (running).
	/// Replies are laid out as the server's: tag, then a 4-byte integer or a 2-byte length and the text; 1 ends.
	/// </summary>
	public class TFbGDSLibrary : IGDSLibrary
	{
		/// <summary>
		/// Per-handle state: the sign-in as a connection string, and the output lines of the last
		/// service started on this handle.
		/// </summary>
		internal class TService
		{
			internal FbConnectionStringBuilder Connection;
			internal Queue<string> Lines = new Queue<string>();
		}

		internal static TService Service(IntPtr Handle)
		{
			return (TService)GCHandle.FromIntPtr(Handle).Target;
		}

		public int isc_service_attach(IntPtr StatusVector, string ServiceName, ref IntPtr Handle, string UserName, string Password)
		{
			TService service = new TService { Connection = new FbConnectionStringBuilder { DataSource = ServiceName, UserID = UserName, Password = Password } };
			try
			{
				// Credentials are checked here; on failure the method returns IB.Fail's result and
				// no handle is made.
				new FbServerProperties(service.Connection.ToString()).GetVersion();
			}
			catch (FbException e)
			{
				return IB.Fail(e);
			}
			Handle = GCHandle.ToIntPtr(GCHandle.Alloc(service));
			return 0;
		}

		public int isc_service_detach(IntPtr StatusVector, ref IntPtr Handle)
		{
			// Freeing unpins the TService, and the caller's handle is zeroed.
			GCHandle.FromIntPtr(Handle).Free();
			Handle = IntPtr.Zero;
			return 0;
		}

		/// <summary>Spb: the action, then its parameters: 106 the database (2-byte length and name), 108 the options (4 bytes).</summary>
		public int isc_service_start(IntPtr StatusVector, IntPtr Handle, IntPtr Reserved, ushort SpbLength, IntPtr Spb)
		{
			TService service = Service(Handle);
			byte[] spb = new byte[SpbLength];
			Marshal.Copy(Spb, spb, 0, SpbLength);
			FbConnectionStringBuilder connection = new FbConnectionStringBuilder(service.Connection.ToString());
			int options = 0;
			// Index 0 holds the action, so parameters start at 1. Example: the 14 bytes 11, 106,
			// 5, 0, five name bytes, 108, four option bytes. Tag 106 at index 1 reads length 5 and
			// moves to 9; tag 108 at index 9 reads the options and moves to 14, which ends the
			// loop. Lengths and options are read in the machine's byte order.
			for (int i = 1; i < spb.Length;)
			{
				if (spb[i] == 108)
				{
					options = BitConverter.ToInt32(spb, i + 1);
					i += 5;
				}
				else
				{
					int length = BitConverter.ToUInt16(spb, i + 1);
					if (spb[i] == 106)
					{
						// Database names are read as ISO-8859-1, one byte per character.
						connection.Database = Encoding.GetEncoding("ISO-8859-1").GetString(spb, i + 3, length);
					}
					i += 3 + length;
				}
			}
			FbService task;
			if (spb[0] == 7)
			{
				task = new FbLog(connection.ToString());
			}
			else if (spb[0] == 11)
			{
				task = new FbStatistical(connection.ToString()) { Options = (FbStatisticalFlags)options };
			}
			else
			{
				// Any other action returns 1 without touching the queue.
				return 1;
			}
			// Clearing before subscribing drops lines left by an earlier service on this handle.
			service.Lines.Clear();
			task.ServiceOutput += (Sender, e) => service.Lines.Enqueue(e.Message);
			try
			{
				if (task is FbLog)
				{
					((FbLog)task).Execute();
				}
				else
				{
					((FbStatistical)task).Execute();
				}
			}
			catch (FbException e)
			{
				return IB.Fail(e);
			}
			return 0;
		}

		public int isc_service_query(IntPtr StatusVector, IntPtr Handle, IntPtr Reserved, ushort SendLength, IntPtr Send, ushort RequestLength, IntPtr Request, ushort BufferLength, IntPtr Buffer)
		{
			TService service = Service(Handle);
			FbServerProperties server = new FbServerProperties(service.Connection.ToString());
			List<byte> reply = new List<byte>();
			byte end = 1;
			try
			{
				// Each request byte appends its own entry to reply, in request order.
				for (int i = 0; i < RequestLength; i++)
				{
					byte item = Marshal.ReadByte(Request, i);
					switch (item)
					{
						case 50:
							FbDatabasesInfo info = server.GetDatabasesInfo();
							reply.Add(50);
							AddInteger(reply, 5, info.ConnectionCount);
							AddInteger(reply, 6, info.Databases.Count);
							foreach (string name in info.Databases)
							{
								AddString(reply, 106, name);
							}
							// 127 follows the last name tagged 106, closing the group that 50
							// opened.
							reply.Add(127);
							break;
						case 54: AddInteger(reply, item, server.GetVersion()); break;
						case 55: AddString(reply, item, server.GetServerVersion()); break;
						case 56: AddString(reply, item, server.GetImplementation()); break;
						case 59: AddString(reply, item, server.GetRootDirectory()); break;
						case 60: AddString(reply, item, server.GetLockManager()); break;
						case 61: AddString(reply, item, server.GetMessageFile()); break;
						case 62: AddString(reply, item, service.Lines.Count > 0 ? service.Lines.Dequeue() : ""); break;
						case 63:
							StringBuilder text = new StringBuilder();
							// A line is taken only while the text gathered so far plus that line,
							// counted in Encoding.Default bytes, plus 5 stays below the room left
							// in Buffer. For example, BufferLength 100 with 10 bytes already in
							// reply leaves 90: a first line of 80 bytes fits (85 < 90), while one
							// of 90 bytes does not.
							while (service.Lines.Count > 0 && Encoding.Default.GetByteCount(text + service.Lines.Peek()) + 5 < BufferLength - reply.Count)
							{
								text.Append(service.Lines.Dequeue()).Append('\n');
							}
							AddString(reply, item, text.ToString());
							// The end byte becomes 2 while lines are still queued and stays 1 once
							// the queue is empty.
							end = (byte)(service.Lines.Count > 0 ? 2 : 1);
							break;
						case 67: AddInteger(reply, item, 0); break;
						default: Stubs.InterBase.LicenceInfo.Reply(item, reply); break;
					}
				}
			}
			catch (FbException e)
			{
				return IB.Fail(e);
			}
			reply.Add(end);
			// A reply longer than BufferLength is cut off at BufferLength bytes.
			Marshal.Copy(reply.ToArray(), 0, Buffer, Math.Min(reply.Count, BufferLength));
			return 0;
		}

		internal static void AddInteger(List<byte> Reply, byte Tag, int Value)
		{
			Reply.Add(Tag);
			// The tag is followed by four bytes in the machine's byte order.
			Reply.AddRange(BitConverter.GetBytes(Value));
		}

		internal static void AddString(List<byte> Reply, byte Tag, string Value)
		{
			byte[] text = Encoding.Default.GetBytes(Value);
			Reply.Add(Tag);
			// The length is the byte count in Encoding.Default, written as two bytes before the
			// text.
			Reply.AddRange(BitConverter.GetBytes((ushort)text.Length));
			Reply.AddRange(text);
		}
	}
}
