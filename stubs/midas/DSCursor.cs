// Stand-in for midas.dll's cursor object (IDSCursor): a position over the records of a DSBase in
// the order of the index in use, with the record-buffer operations (get, put, insert, modify,
// delete), bookmarks, the change-log undo and the record filters given as client callbacks.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl.Midas
{
	public class DSCursor : IDSCursor
	{
		internal DSBase FBase;
		internal DSIDXDesc? FIndex;
		internal int FIndexKeys;
		internal DSRecord FCurrent;
		internal int FPosKind; // 0 BOF, 1 on record, 2 EOF, 3 crack before FCurrent
		internal readonly Dictionary<IntPtr, Func<DSRecord, bool>> FFilters = new Dictionary<IntPtr, Func<DSRecord, bool>>();
		internal readonly Dictionary<IntPtr, Dictionary<int, byte[]>> FBufferBlobs = new Dictionary<IntPtr, Dictionary<int, byte[]>>();
		internal int FNextFilter = 1;
		internal pfCHANGECallBack FNotify;
		internal byte[] FRangeStart, FRangeEnd;
		internal bool FRangeStartIncl, FRangeEndIncl;
		internal int FRangeKeys;

		/// <summary>The records the cursor walks: in index order, without those the filters reject.</summary>
		internal List<DSRecord> View()
		{
			List<DSRecord> view = new List<DSRecord>(FBase.FRecords);
			if (FIndex.HasValue)
			{
				DSIDXDesc index = FIndex.Value;
				int keys = FIndexKeys;
				List<KeyValuePair<int, DSRecord>> order = new List<KeyValuePair<int, DSRecord>>();
				for (int i = 0; i < view.Count; i++) order.Add(new KeyValuePair<int, DSRecord>(i, view[i]));
				order.Sort((a, b) =>
				{
					int c = FieldValues.CompareKeys(FBase.FFields, index, a.Value.Data, b.Value.Data, keys);
					return c != 0 ? c : a.Key.CompareTo(b.Key);
				});
				view = order.ConvertAll(p => p.Value);
			}
			if (FRangeKeys > 0 && FIndex.HasValue)
			{
				DSIDXDesc index = FIndex.Value;
				view.RemoveAll(r =>
				{
					int start = FRangeStart == null ? 1 : FieldValues.CompareKeys(FBase.FFields, index, r.Data, FRangeStart, FRangeKeys);
					int end = FRangeEnd == null ? -1 : FieldValues.CompareKeys(FBase.FFields, index, r.Data, FRangeEnd, FRangeKeys);
					return start < 0 || start == 0 && !FRangeStartIncl || end > 0 || end == 0 && !FRangeEndIncl;
				});
			}
			if (FFilters.Count > 0) view.RemoveAll(r => !Accepted(r));
			return view;
		}

		bool Accepted(DSRecord Record)
		{
			foreach (Func<DSRecord, bool> filter in FFilters.Values)
				if (!filter(Record)) return false;
			return true;
		}

		/// <summary>Asks the client's filter callback about a record, handing it a copy of the record in a buffer.</summary>
		bool CallBack(pfDSFilter Filter, int ClientData, DSRecord Record)
		{
			IntPtr buffer = Marshal.AllocHGlobal(FBase.FRecSize + 4096);
			try
			{
				Marshal.Copy(Record.Data, 0, buffer, Record.Data.Length);
				FBufferBlobs[buffer] = Record.Blobs;
				return Filter(ClientData, buffer);
			}
			finally
			{
				FBufferBlobs.Remove(buffer);
				Marshal.FreeHGlobal(buffer);
			}
		}

		static byte[] Program(IntPtr pCanExpr, uint iLen)
		{
			byte[] program = new byte[iLen];
			if (iLen > 0) Marshal.Copy(pCanExpr, program, 0, (int)iLen);
			return program;
		}

		public ushort InitCursor(IDSBase DataSet)
		{
			FBase = (DSBase)DataSet;
			FPosKind = 0;
			return 0;
		}

		public ushort CloneCursor(IDSCursor Cursor)
		{
			DSCursor source = (DSCursor)Cursor;
			FBase = source.FBase;
			FIndex = source.FIndex;
			FIndexKeys = source.FIndexKeys;
			FCurrent = source.FCurrent;
			FPosKind = source.FPosKind;
			return 0;
		}

		public ushort GetCursorProps(ref DSProps p1)
		{
			p1 = FBase.Props();
			return 0;
		}

		public ushort GetIndexDescs(LongBool bCurrentOnly, ref DSIDXDesc IdxDesc)
		{
			if (!FIndex.HasValue) return MidasEngine.ErrNoRecord;
			IdxDesc = FIndex.Value;
			return 0;
		}

		public ushort GetFieldDescs(IntPtr p1)
		{
			return FBase.GetFieldDescs(p1);
		}

		/// <summary>The index of the current record in the view; -1 at BOF, Count at EOF.</summary>
		int Position(List<DSRecord> View)
		{
			if (FPosKind == 0) return -1;
			if (FPosKind == 2) return View.Count;
			int i = View.IndexOf(FCurrent);
			return i < 0 ? View.Count : i;
		}

		public ushort GetCurrentRecord(IntPtr pRecBuf)
		{
			if (FPosKind == 0) return MidasEngine.ErrBOF;
			if (FPosKind == 2) return MidasEngine.ErrEOF;
			if (FPosKind == 3 || FCurrent == null || !View().Contains(FCurrent)) return MidasEngine.ErrNoRecord;
			if (pRecBuf != IntPtr.Zero)
			{
				Marshal.Copy(FCurrent.Data, 0, pRecBuf, FCurrent.Data.Length);
				FBufferBlobs[pRecBuf] = new Dictionary<int, byte[]>(FCurrent.Blobs);
			}
			return 0;
		}

		public ushort GetRecordBlock(ref uint piRecs, IntPtr pRecBuf) { return MidasEngine.ErrNotSupported; }

		public ushort GetCurrentBookMark(IntPtr pBookMark)
		{
			if (FPosKind != 1 || FCurrent == null) return MidasEngine.ErrNoRecord;
			Marshal.WriteInt32(pBookMark, FCurrent.Id);
			return 0;
		}

		public ushort GetSequenceNumber(ref uint iSeq)
		{
			List<DSRecord> view = View();
			int position = Position(view);
			iSeq = (uint)(position < 0 ? 0 : Math.Min(position, view.Count) + 1);
			return 0;
		}

		public ushort GetRecordAttribute(ref byte Attr)
		{
			Attr = FCurrent != null && FPosKind == 1 ? FCurrent.Attr : (byte)0;
			return 0;
		}

		public ushort GetRecordCount(ref int iRecs)
		{
			iRecs = View().Count;
			return 0;
		}

		public ushort MoveToBOF()
		{
			FPosKind = 0;
			FCurrent = null;
			return 0;
		}

		public ushort MoveToEOF()
		{
			FPosKind = 2;
			FCurrent = null;
			return 0;
		}

		public ushort MoveRelative(int i)
		{
			List<DSRecord> view = View();
			int position = Position(view);
			if (FPosKind == 3 && i > 0) position--;
			position += i;
			if (position < 0) { MoveToBOF(); return MidasEngine.ErrBOF; }
			if (position >= view.Count) { MoveToEOF(); return MidasEngine.ErrEOF; }
			FCurrent = view[position];
			FPosKind = 1;
			return 0;
		}

		public ushort MoveToSeqNo(uint i)
		{
			List<DSRecord> view = View();
			if (i < 1 || i > view.Count) return MidasEngine.ErrNoRecord;
			FCurrent = view[(int)i - 1];
			FPosKind = 1;
			return 0;
		}

		public ushort MoveToBookMark(IntPtr pBookMark)
		{
			int id = Marshal.ReadInt32(pBookMark);
			DSRecord record = View().Find(r => r.Id == id);
			if (record == null) return MidasEngine.ErrNoRecord;
			FCurrent = record;
			FPosKind = 1;
			return 0;
		}

		public ushort CompareBookMarks(IntPtr pBookMark1, IntPtr pBookMark2, ref int iCmp)
		{
			List<DSRecord> view = View();
			int a = view.FindIndex(r => r.Id == Marshal.ReadInt32(pBookMark1)), b = view.FindIndex(r => r.Id == Marshal.ReadInt32(pBookMark2));
			iCmp = Math.Sign(a.CompareTo(b));
			return 0;
		}

		/// <summary>
		/// Key searches give ErrNotSupported here, unlike midas.dll, which searches and extracts
		/// keys on the current index.
		/// </summary>
		public ushort MoveToKey(DBSearchCond SearchCond, uint iFields, uint iPartLen, IntPtr pRecBuf) { return MidasEngine.ErrNotSupported; }
		public ushort ExtractKey(IntPtr pRecBuf, IntPtr pKeyBuf) { return MidasEngine.ErrNotSupported; }
		public ushort GetRecordForKey(uint iFields, uint iPartLen, IntPtr pKey, IntPtr pRecBuf) { return MidasEngine.ErrNotSupported; }

		DSFLDDesc Field(uint iFieldNo)
		{
			return FBase.FFields[iFieldNo - 1];
		}

		public ushort GetField(IntPtr pRecBuf, uint iFieldNo, IntPtr pFldBuf, ref int bBlank)
		{
			if (iFieldNo < 1 || iFieldNo > FBase.FFields.Length) return MidasEngine.ErrInvalid;
			DSFLDDesc desc = Field(iFieldNo);
			if (desc.iFldType == DSIntf.fldBLOB)
			{
				Dictionary<int, byte[]> blobs;
				bBlank = FBufferBlobs.TryGetValue(pRecBuf, out blobs) && blobs.ContainsKey((int)iFieldNo) ? 0 : 1;
				return 0;
			}
			bBlank = Marshal.ReadByte(pRecBuf, desc.iNullOffsInRec) != 0 ? 1 : 0;
			if (bBlank == 0 && pFldBuf != IntPtr.Zero)
			{
				byte[] value = new byte[desc.iFldLen];
				Marshal.Copy(pRecBuf + desc.iFldOffsInRec, value, 0, value.Length);
				Marshal.Copy(value, 0, pFldBuf, value.Length);
			}
			return 0;
		}

		public ushort PutField(IntPtr pRecBuf, uint iFieldNo, IntPtr pFldBuf)
		{
			if (iFieldNo < 1 || iFieldNo > FBase.FFields.Length) return MidasEngine.ErrInvalid;
			DSFLDDesc desc = Field(iFieldNo);
			if (desc.iFldType == DSIntf.fldBLOB)
			{
				if (pFldBuf == IntPtr.Zero && FBufferBlobs.ContainsKey(pRecBuf)) FBufferBlobs[pRecBuf].Remove((int)iFieldNo);
				return 0;
			}
			if (pFldBuf == IntPtr.Zero)
			{
				Marshal.WriteByte(pRecBuf, desc.iNullOffsInRec, 1);
				return 0;
			}
			byte[] value = new byte[desc.iFldLen];
			Marshal.Copy(pFldBuf, value, 0, value.Length);
			Marshal.Copy(value, 0, pRecBuf + desc.iFldOffsInRec, value.Length);
			Marshal.WriteByte(pRecBuf, desc.iNullOffsInRec, 0);
			return 0;
		}

		byte[] Blob(IntPtr pRecBuf, uint iFieldNo)
		{
			Dictionary<int, byte[]> blobs;
			byte[] value;
			return FBufferBlobs.TryGetValue(pRecBuf, out blobs) && blobs.TryGetValue((int)iFieldNo, out value) ? value : new byte[0];
		}

		public ushort GetBlobLen(IntPtr pRecBuf, uint iFieldNo, ref uint iLength)
		{
			iLength = (uint)Blob(pRecBuf, iFieldNo).Length;
			return 0;
		}

		public ushort GetBlob(IntPtr pRecBuf, uint iFieldNo, uint iOffSet, IntPtr pBuf, ref uint iLength)
		{
			byte[] value = Blob(pRecBuf, iFieldNo);
			int count = (int)Math.Min(iLength, Math.Max(0, value.Length - (int)iOffSet));
			if (count > 0) Marshal.Copy(value, (int)iOffSet, pBuf, count);
			iLength = (uint)count;
			return 0;
		}

		public ushort PutBlob(IntPtr pRecBuf, uint iFieldNo, uint iOffSet, IntPtr pBuf, uint iLength)
		{
			byte[] old = Blob(pRecBuf, iFieldNo);
			byte[] value = new byte[iOffSet + iLength];
			Array.Copy(old, value, Math.Min(old.Length, (int)iOffSet));
			if (iLength > 0) Marshal.Copy(pBuf, value, (int)iOffSet, (int)iLength);
			if (!FBufferBlobs.ContainsKey(pRecBuf)) FBufferBlobs[pRecBuf] = new Dictionary<int, byte[]>();
			FBufferBlobs[pRecBuf][(int)iFieldNo] = value;
			return 0;
		}

		/// <summary>A blank record: zero bytes, every field null.</summary>
		public ushort InitRecord(IntPtr pRecBuf)
		{
			byte[] blank = new byte[FBase.FRecSize];
			for (int i = 0; i < FBase.FFields.Length; i++) blank[FBase.FFields[i].iNullOffsInRec] = 1;
			Marshal.Copy(blank, 0, pRecBuf, blank.Length);
			FBufferBlobs[pRecBuf] = new Dictionary<int, byte[]>();
			return 0;
		}

		byte[] Bytes(IntPtr pRecBuf)
		{
			byte[] data = new byte[FBase.FRecSize];
			Marshal.Copy(pRecBuf, data, 0, data.Length);
			return data;
		}

		Dictionary<int, byte[]> Blobs(IntPtr pRecBuf)
		{
			Dictionary<int, byte[]> blobs;
			return FBufferBlobs.TryGetValue(pRecBuf, out blobs) ? new Dictionary<int, byte[]>(blobs) : new Dictionary<int, byte[]>();
		}

		/// <summary>Deletes the current record (logged); the cursor is left on the crack before the next one.</summary>
		public ushort DeleteRecord()
		{
			if (FPosKind != 1 || FCurrent == null) return MidasEngine.ErrNoRecord;
			if (FBase.FReadOnly) return MidasEngine.ErrNotSupported;
			List<DSRecord> view = View();
			int position = view.IndexOf(FCurrent);
			int index = FBase.FRecords.IndexOf(FCurrent);
			FBase.Log(new DSChange { Record = FCurrent, Index = index, OldData = FCurrent.Data, OldAttr = FCurrent.Attr, Deleted = true });
			FBase.FRecords.RemoveAt(index);
			if (position + 1 < view.Count) { FCurrent = view[position + 1]; FPosKind = 3; }
			else MoveToEOF();
			FBase.NotifyChanged();
			return 0;
		}

		/// <summary>Replaces the current record with the buffer (logged); a first change keeps the original.</summary>
		public ushort ModifyRecord(IntPtr pRecBuf)
		{
			if (FCurrent == null) return MidasEngine.ErrNoRecord;
			if (FBase.FReadOnly) return MidasEngine.ErrNotSupported;
			FBase.Log(new DSChange { Record = FCurrent, Index = FBase.FRecords.IndexOf(FCurrent), OldData = FCurrent.Data, OldAttr = FCurrent.Attr });
			if (FCurrent.Attr == DSIntf.dsRecUnmodified && FBase.FLogChanges)
			{
				FCurrent.Original = FCurrent.Data;
				FCurrent.Attr = DSIntf.dsRecModified;
			}
			FCurrent.Data = Bytes(pRecBuf);
			FCurrent.Blobs = Blobs(pRecBuf);
			FPosKind = 1;
			FBase.NotifyChanged();
			return 0;
		}

		/// <summary>Adds the buffer as a new record (logged) before the current one, or at the end; the cursor moves onto it.</summary>
		public ushort InsertRecord(IntPtr pRecBuf)
		{
			if (FBase.FReadOnly) return MidasEngine.ErrNotSupported;
			DSRecord record = FBase.NewRecord(Bytes(pRecBuf));
			record.Blobs = Blobs(pRecBuf);
			record.Attr = FBase.FLogChanges ? DSIntf.dsRecNew : DSIntf.dsRecUnmodified;
			int index = (FPosKind == 1 || FPosKind == 3) && FCurrent != null ? FBase.FRecords.IndexOf(FCurrent) : -1;
			if (index < 0) index = FBase.FRecords.Count;
			FBase.FRecords.Insert(index, record);
			FBase.Log(new DSChange { Record = record, Index = index, Inserted = true });
			FCurrent = record;
			FPosKind = 1;
			FBase.NotifyChanged();
			return 0;
		}

		public ushort UndoLastChange(LongBool bFollowChange)
		{
			if (FBase.FLog.Count == 0) return MidasEngine.ErrNoRecord;
			DSChange change = FBase.FLog[FBase.FLog.Count - 1];
			FBase.UndoChange(change);
			if (bFollowChange && !change.Inserted) { FCurrent = change.Record; FPosKind = 1; }
			FBase.NotifyChanged();
			return 0;
		}

		/// <summary>Adds a filter expression (TExprParser's form): records it rejects leave the cursor's view.</summary>
		public ushort AddFilter(IntPtr pcanExpr, uint iLen, ref IntPtr hFilter)
		{
			ExprEvaluator expression = new ExprEvaluator(Program(pcanExpr, iLen));
			hFilter = new IntPtr(FNextFilter++);
			FFilters[hFilter] = r => expression.Accepts(FBase, r.Data);
			return 0;
		}

		public ushort DropFilter(IntPtr hFilter)
		{
			FFilters.Remove(hFilter);
			return 0;
		}

		/// <summary>Limits the view to the records whose first iFields index keys lie between the two key records.</summary>
		public ushort SetRange(uint iFields, IntPtr pKey1, LongBool bKey1Incl, IntPtr pKey2, LongBool bKey2Incl)
		{
			if (!FIndex.HasValue) return MidasEngine.ErrNotSupported;
			FRangeStart = pKey1 == IntPtr.Zero ? null : Bytes(pKey1);
			FRangeEnd = pKey2 == IntPtr.Zero ? null : Bytes(pKey2);
			FRangeStartIncl = bKey1Incl;
			FRangeEndIncl = bKey2Incl;
			FRangeKeys = (int)iFields;
			MoveToBOF();
			return 0;
		}

		public ushort DropRange()
		{
			FRangeKeys = 0;
			FRangeStart = FRangeEnd = null;
			return 0;
		}

		/// <summary>Orders the cursor on the given 1-based field numbers, with optional per-field descending and case-insensitive flags.</summary>
		public ushort SortOnFields(uint iFields, IntPtr piFields, IntPtr pDescending, IntPtr pCaseInsensitive)
		{
			DSIDXDesc index = default(DSIDXDesc);
			index.__Initialize__();
			index.iFields = (int)iFields;
			for (int i = 0; i < iFields; i++)
			{
				index.iKeyFields[i] = Marshal.ReadInt32(piFields, i * 4);
				index.bDescending[i] = pDescending == IntPtr.Zero ? 0 : Marshal.ReadInt32(pDescending, i * 4);
				index.bCaseInsensitive[i] = pCaseInsensitive == IntPtr.Zero ? 0 : Marshal.ReadInt32(pCaseInsensitive, i * 4);
			}
			FIndex = iFields > 0 ? index : (DSIDXDesc?)null;
			FIndexKeys = (int)iFields;
			return 0;
		}

		/// <summary>Orders the cursor on a named index of the dataset; the default order and an empty name use insertion order.</summary>
		public ushort UseIndexOrder(IntPtr pszName)
		{
			string name = pszName == IntPtr.Zero ? "" : Marshal.PtrToStringAnsi(pszName);
			if (string.IsNullOrEmpty(name) || string.Equals(name, DSIntf.szDEFAULT_ORDER, StringComparison.OrdinalIgnoreCase))
			{
				FIndex = null;
				return 0;
			}
			int i = FBase.FIndexes.FindIndex(x => string.Equals(x.szName, name, StringComparison.OrdinalIgnoreCase));
			if (i < 0) return MidasEngine.ErrNoRecord;
			FIndex = FBase.FIndexes[i];
			FIndexKeys = FBase.FIndexes[i].iFields;
			return 0;
		}

		/// <summary>
		/// The callback is stored, but nothing here ever calls FNotify, unlike midas.dll, which
		/// calls it when the data changes.
		/// </summary>
		public ushort SetNotifyCallBack(uint iClientData, pfCHANGECallBack pfCallBack)
		{
			FNotify = pfCallBack;
			return 0;
		}

		public ushort AddFilterCallBack(uint iClientData, pfDSFilter pfFilter, ref IntPtr hFilter)
		{
			hFilter = new IntPtr(FNextFilter++);
			int clientData = (int)iClientData;
			FFilters[hFilter] = r => CallBack(pfFilter, clientData, r);
			return 0;
		}

		public ushort VerifyField(uint iFieldNo, IntPtr pFldBuf)
		{
			return 0;
		}

		public ushort GetProp(CURProp eProp, IntPtr piPropValue)
		{
			if (eProp == CURProp.curpropGETORG_RECBUF && FCurrent != null && FCurrent.Original != null)
			{
				Marshal.Copy(FCurrent.Original, 0, piPropValue, FCurrent.Original.Length);
				return 0;
			}
			return MidasEngine.ErrNotSupported;
		}

		/// <summary>Undoes every logged change of the current record.</summary>
		public ushort RevertRecord()
		{
			if (FCurrent == null) return MidasEngine.ErrNoRecord;
			DSRecord record = FCurrent;
			for (int i = FBase.FLog.Count - 1; i >= 0; i--)
				if (FBase.FLog[i].Record == record) FBase.UndoChange(FBase.FLog[i]);
			if (!FBase.FRecords.Contains(record)) MoveToBOF();
			FBase.NotifyChanged();
			return 0;
		}

		/// <summary>Moves to the next record after the current position for which the expression holds.</summary>
		public ushort LocateWithFilter(IntPtr pCanExpr, uint iLen)
		{
			ExprEvaluator expression = new ExprEvaluator(Program(pCanExpr, iLen));
			List<DSRecord> view = View();
			for (int i = Math.Max(Position(view) + (FPosKind == 3 ? 0 : 1), 0); i < view.Count; i++)
			{
				if (expression.Accepts(FBase, view[i].Data))
				{
					FCurrent = view[i];
					FPosKind = 1;
					return 0;
				}
			}
			return MidasEngine.ErrNoRecord;
		}
		/// <summary>
		/// Maintained aggregates are not supported: adding, reading and describing one gives
		/// ErrNotSupported and dropping one accepts any handle, unlike midas.dll, which keeps
		/// aggregate values up to date.
		/// </summary>
		public ushort AddAggregate(uint iFlds, uint iCanLen, IntPtr pCanExpr, ref int hAgg) { return MidasEngine.ErrNotSupported; }
		public ushort DropAggregate(int hAgg) { return 0; }
		public ushort GetAggregateValue(int hAgg, IntPtr pValue, ref LongBool bBlank) { return MidasEngine.ErrNotSupported; }
		public ushort GetAggregateDesc(int hAgg, ref DSFLDDesc Desc) { return MidasEngine.ErrNotSupported; }
		/// <summary>
		/// Grouping levels give ErrNotSupported here, unlike midas.dll, which reports where a
		/// record lies within its index group.
		/// </summary>
		public ushort MoveToNextSubGroup(uint iFields) { return MidasEngine.ErrNotSupported; }
		public ushort GetSubGroupState(uint iFields, ref GROUPSTATE iSubGroupState) { return MidasEngine.ErrNotSupported; }
		/// <summary>
		/// LinkCursors gives ErrNotSupported, unlike midas.dll, which limits the detail cursor to
		/// the records matching the master's fields.
		/// </summary>
		public ushort LinkCursors(uint iFieldsM, IntPtr piFieldsM, IntPtr piFieldsD, IDSCursor hCurDet) { return MidasEngine.ErrNotSupported; }

		/// <summary>
		/// This does nothing and reports success.
		/// </summary>
		public ushort ResyncWithMaster()
		{
			return 0;
		}

		public ushort SetProp(CURProp eProp, uint iPropValue)
		{
			if (eProp == CURProp.curpropSETCRACK && FPosKind == 1) FPosKind = 3;
			return 0;
		}

		public ushort GetRecordNumber(ref uint iRecNo)
		{
			return GetSequenceNumber(ref iRecNo);
		}

		/// <summary>
		/// No row request packet is built: Packet is IntPtr.Zero and the result ErrNotSupported,
		/// unlike midas.dll.
		/// </summary>
		public ushort GetRowRequestPacket(LongBool bKeysOnly, LongBool bFetchAllBlobs, LongBool bFetchAllDetails, LongBool bInclMetaData, out IntPtr Packet)
		{
			Packet = IntPtr.Zero;
			return MidasEngine.ErrNotSupported;
		}

		/// <summary>
		/// RefreshRecord gives ErrNotSupported, unlike midas.dll, which updates the current record
		/// from the packet.
		/// </summary>
		public ushort RefreshRecord(IntPtr Packet) { return MidasEngine.ErrNotSupported; }
	}
}
