/*
 * Buffers one blob field of the dataset's active record in memory. Opening in any mode but bmWrite
 * reads the blob through the dataset cursor, Write marks the stream changed, and Dispose puts the
 * whole buffer back and signals a field change. FBuffer, taken from the active record, links the
 * three steps.
 */
using System;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl
{
	/// <summary>
	/// The stream over a blob field of a client dataset's active record (DBClient.TClientBlobStream):
	/// it reads the blob from the engine when opened and writes it back when freed after a change.
	/// </summary>
	[TUnitName("Elrevia.Vcl.DBClient")]
	public class TClientBlobStream : TMemoryStream
	{
		internal TBlobField FField;
		internal TCustomClientDataSet FDataSet;
		/// <summary>
		/// Active record buffer; it stays IntPtr.Zero when there is no active record, and then
		/// Dispose skips the write-back.
		/// </summary>
		internal IntPtr FBuffer;
		internal TBlobStreamMode FMode;
		/// <summary>
		/// Set by bmWrite and by each Write; only then does Dispose write to the cursor.
		/// </summary>
		internal bool FModified;

		public TClientBlobStream(TBlobField Field, TBlobStreamMode Mode)
		{
			FMode = Mode;
			FField = Field;
			FDataSet = (TCustomClientDataSet)Field.DataSet;
			// With no active record the stream stays empty and none of the checks below run.
			if (!FDataSet.GetActiveRecBuf(ref FBuffer)) return;
			// Modes other than bmRead need a writable field and a dataset in dsEdit or dsInsert;
			// otherwise a database error is reported through Db, naming the field or the editing
			// state.
			if (Mode != TBlobStreamMode.bmRead)
			{
				if (Field.ReadOnly)
					Db.DatabaseErrorFmt(TDataSet.ResStr(DBConsts.SFieldReadOnly), new object[] { Field.DisplayName }, FDataSet);
				if (FDataSet.State != TDataSetState.dsEdit && FDataSet.State != TDataSetState.dsInsert)
					Db.DatabaseError(TDataSet.ResStr(DBConsts.SNotEditing), FDataSet);
			}
			// bmWrite starts from an empty stream already marked modified, so disposing it without
			// any Write stores an empty blob.
			if (Mode == TBlobStreamMode.bmWrite)
			{
				Clear();
				FModified = true;
			}
			else
			{
				ReadBlobData();
			}
		}

		/// <summary>
		/// Asks the cursor for the blob's length, copies that many bytes from an unmanaged buffer
		/// into the stream and rewinds; a zero length leaves the stream empty.
		/// </summary>
		internal void ReadBlobData()
		{
			uint length = 0;
			FDataSet.Check(FDataSet.DSCursor.GetBlobLen(FBuffer, (uint)FField.FieldNo, ref length));
			Clear();
			if (length == 0) return;
			IntPtr data = Marshal.AllocHGlobal((int)length);
			try
			{
				// length is passed by reference, so the managed copy uses whatever count GetBlob
				// returns.
				FDataSet.Check(FDataSet.DSCursor.GetBlob(FBuffer, (uint)FField.FieldNo, 0, data, ref length));
				byte[] bytes = new byte[length];
				Marshal.Copy(data, bytes, 0, (int)length);
				WriteBuffer(bytes, bytes.Length);
				Position = 0;
			}
			finally
			{
				Marshal.FreeHGlobal(data);
			}
		}

		public override int Write(byte[] Buffer, int Offset, int Count)
		{
			int result = base.Write(Buffer, Offset, Count);
			FModified = true;
			return result;
		}

		public override void Dispose()
		{
			// FModified is cleared first, so a second Dispose does not write the blob again.
			if (FModified && FBuffer != IntPtr.Zero)
			{
				FModified = false;
				int size = (int)Size;
				// At least one byte is allocated, so an empty blob still has a valid pointer to
				// pass to PutBlob with size 0.
				IntPtr data = Marshal.AllocHGlobal(Math.Max(size, 1));
				try
				{
					Marshal.Copy(Memory, 0, data, size);
					FDataSet.Check(FDataSet.DSCursor.PutBlob(FBuffer, (uint)FField.FieldNo, 0, data, (uint)size));
				}
				finally
				{
					Marshal.FreeHGlobal(data);
				}
				// The field is marked unmodified, and DataEvent sends deFieldChange for it after
				// the new value is stored.
				FField.FModified = false;
				FDataSet.DataEvent(TDataEvent.deFieldChange, FField);
			}
			base.Dispose();
		}
	}
}
