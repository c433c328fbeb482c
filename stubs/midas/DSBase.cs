// Stand-in for midas.dll's dataset object (IDSBase): the field descriptors, the records with their
// change-log state, the optional parameters and the properties of one client dataset.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl.Midas
{
	/// <summary>A record: its field bytes, the DSIntf attribute (new, modified) and, once changed, its original bytes.</summary>
	internal class DSRecord
	{
		public int Id;
		public byte[] Data;
		public byte Attr;
		public byte[] Original;
		public Dictionary<int, byte[]> Blobs = new Dictionary<int, byte[]>();
	}

	/// <summary>A change-log entry: the record, its place, and its bytes and state before the change.</summary>
	internal class DSChange
	{
		public DSRecord Record;
		public int Index;
		public byte[] OldData;
		public byte OldAttr;
		public bool Deleted;
		public bool Inserted;
	}

	/// <summary>The dataset: field layout, records in insertion order, change log and optional parameters.</summary>
	public class DSBase : IDSBase
	{
		internal DSFLDDesc[] FFields = new DSFLDDesc[0];
		internal int FRecSize;
		internal string FName = "";
		internal readonly List<DSRecord> FRecords = new List<DSRecord>();
		internal readonly List<DSChange> FLog = new List<DSChange>();
		internal readonly List<DSIDXDesc> FIndexes = new List<DSIDXDesc>();
		internal readonly List<KeyValuePair<string, byte[]>>[] FOptParams = { new List<KeyValuePair<string, byte[]>>() };
		internal readonly Dictionary<string, uint> FOptTypes = new Dictionary<string, uint>();
		internal bool FLogChanges = true;
		internal bool FReadOnly;
		internal bool FIsDelta;
		internal int FNextId = 1;
		internal event Action Changed;

		/// <summary>The number of bytes a field takes in a record, as the field classes read and write it.</summary>
		internal static int FieldLength(DSFLDDesc Desc)
		{
			switch (Desc.iFldType)
			{
				case DSIntf.fldZSTRING: return Desc.iUnits1 + 1;
				case DSIntf.fldUNICODE: return (Desc.iUnits1 / 2 + 1) * 2;
				case DSIntf.fldDATE: case DSIntf.fldTIME: case DSIntf.fldINT32: case DSIntf.fldUINT32: return 4;
				case DSIntf.fldBOOL: case DSIntf.fldINT16: case DSIntf.fldUINT16: return 2;
				case DSIntf.fldFLOAT: case DSIntf.fldTIMESTAMP: case DSIntf.fldINT64: return 8;
				case DSIntf.fldDATETIME: return 16;
				case DSIntf.fldBCD: return 34;
				case DSIntf.fldFMTBCD: return 16;
				case DSIntf.fldBYTES: return Desc.iUnits1;
				case DSIntf.fldVARBYTES: return Desc.iUnits1 + 2;
				case DSIntf.fldBLOB: return 0;
				default: return Math.Max(Desc.iUnits1, 8);
			}
		}

		/// <summary>Lays the fields out in the record: each field's bytes, then one null byte a field.</summary>
		internal void Layout()
		{
			int offset = 0;
			for (int i = 0; i < FFields.Length; i++)
			{
				FFields[i].iFldLen = FieldLength(FFields[i]);
				FFields[i].iFldOffsInRec = offset;
				FFields[i].iFieldID = i + 1;
				offset += FFields[i].iFldLen;
			}
			for (int i = 0; i < FFields.Length; i++)
				FFields[i].iNullOffsInRec = offset + i;
			FRecSize = offset + FFields.Length;
		}

		internal void NotifyChanged()
		{
			if (Changed != null) Changed();
		}

		internal DSRecord NewRecord(byte[] Data)
		{
			return new DSRecord { Id = FNextId++, Data = Data };
		}

		internal void Log(DSChange Change)
		{
			if (FLogChanges) FLog.Add(Change);
		}

		public ushort Create(uint iFields, IntPtr pFldDes, string pszName)
		{
			FFields = (DSFLDDesc[])WinUtils.NativeBufToArray(pFldDes, new DSFLDDesc[iFields]);
			FName = pszName ?? "";
			Layout();
			return 0;
		}

		public ushort AddField(IntPtr pFldDes)
		{
			if (FRecords.Count > 0) return MidasEngine.ErrNotSupported;
			DSFLDDesc desc = (DSFLDDesc)Marshal.PtrToStructure(pFldDes, typeof(DSFLDDesc));
			Array.Resize(ref FFields, FFields.Length + 1);
			FFields[FFields.Length - 1] = desc;
			Layout();
			return 0;
		}

		public ushort AppendData(IntPtr Packet, LongBool bEof)
		{
			return DataPacket.Read(this, Packet);
		}

		public ushort GetOptParameter(uint iNo, uint iFldNo, ref IntPtr ppName, ref uint piType, ref uint piLen, ref IntPtr ppValue)
		{
			string name = ppName == IntPtr.Zero ? null : Marshal.PtrToStringAnsi(ppName);
			string key = iFldNo + ":" + name;
			byte[] value = null;
			foreach (KeyValuePair<string, byte[]> p in FOptParams[0])
				if (string.Equals(p.Key, key, StringComparison.OrdinalIgnoreCase)) value = p.Value;
			if (value == null) return MidasEngine.ErrNoRecord;
			piType = FOptTypes[key];
			piLen = (uint)value.Length;
			ppValue = Marshal.AllocHGlobal(Math.Max(value.Length, 1));
			Marshal.Copy(value, 0, ppValue, value.Length);
			return 0;
		}

		public ushort AddOptParameter(uint iFldNo, IntPtr pszAttr, uint iType, uint iLen, IntPtr pValue)
		{
			string key = iFldNo + ":" + Marshal.PtrToStringAnsi(pszAttr);
			byte[] value = new byte[iLen];
			if (iLen > 0) Marshal.Copy(pValue, value, 0, (int)iLen);
			FOptParams[0].RemoveAll(p => string.Equals(p.Key, key, StringComparison.OrdinalIgnoreCase));
			FOptParams[0].Add(new KeyValuePair<string, byte[]>(key, value));
			FOptTypes[key] = iType;
			return 0;
		}

		public ushort DropOptParameter(uint iFldNo, IntPtr pName)
		{
			string key = iFldNo + ":" + Marshal.PtrToStringAnsi(pName);
			FOptParams[0].RemoveAll(p => string.Equals(p.Key, key, StringComparison.OrdinalIgnoreCase));
			return 0;
		}

		internal DSProps Props()
		{
			DSProps props = default(DSProps);
			props.__Initialize__();
			props.szName = FName;
			props.iFields = FFields.Length;
			props.iRecBufSize = FRecSize;
			props.iBookMarkSize = 4;
			props.bReadOnly = FReadOnly;
			props.iIndexes = FIndexes.Count;
			return props;
		}

		public ushort GetProps(ref DSProps Prop)
		{
			Prop = Props();
			return 0;
		}

		public ushort GetFieldDescs(IntPtr Fields)
		{
			WinUtils.ArrayToNativeBuf(FFields, Fields);
			return 0;
		}

		public ushort GetIndexDescs(IntPtr p1)
		{
			WinUtils.ArrayToNativeBuf(FIndexes.ToArray(), p1);
			return 0;
		}

		/// <summary>
		/// The change log as a delta dataset: deleted records (their last values), inserted records,
		/// and for each modified record its original row followed by its modified row.
		/// </summary>
		public ushort GetDelta(out IDSBase DsDelta)
		{
			DSBase delta = new DSBase();
			delta.FFields = (DSFLDDesc[])FFields.Clone();
			delta.Layout();
			delta.FIsDelta = true;
			foreach (KeyValuePair<string, byte[]> p in FOptParams[0])
			{
				delta.FOptParams[0].Add(p);
				delta.FOptTypes[p.Key] = FOptTypes[p.Key];
			}
			foreach (DSChange change in FLog)
			{
				if (!change.Deleted || FRecords.Contains(change.Record) || change.OldAttr == DSIntf.dsRecNew) continue;
				DSRecord deleted = delta.NewRecord(change.Record.Original ?? change.OldData);
				deleted.Attr = DSIntf.dsRecDeleted;
				delta.FRecords.Add(deleted);
			}
			foreach (DSRecord r in FRecords)
			{
				if (r.Attr == DSIntf.dsRecUnmodified) continue;
				if (r.Attr == DSIntf.dsRecModified && r.Original != null)
				{
					DSRecord original = delta.NewRecord(r.Original);
					original.Attr = DSIntf.dsRecOrg;
					original.Blobs = r.Blobs;
					delta.FRecords.Add(original);
				}
				DSRecord changed = delta.NewRecord(r.Data);
				changed.Attr = r.Attr;
				changed.Blobs = r.Blobs;
				delta.FRecords.Add(changed);
			}
			DsDelta = delta;
			return 0;
		}

		public ushort StreamDS(out IntPtr Packet)
		{
			Packet = DataPacket.Write(this);
			return 0;
		}

		/// <summary>Merges the change log: the changed records become the original data.</summary>
		public ushort AcceptChanges()
		{
			FLog.Clear();
			foreach (DSRecord r in FRecords)
			{
				r.Attr = DSIntf.dsRecUnmodified;
				r.Original = null;
			}
			NotifyChanged();
			return 0;
		}

		public ushort PutBlank(IntPtr pRecBuf, uint iRecNo, uint iFldNo, uint iBlankValue)
		{
			if (iFldNo < 1 || iFldNo > FFields.Length) return MidasEngine.ErrInvalid;
			Marshal.WriteByte(pRecBuf, FFields[iFldNo - 1].iNullOffsInRec, (byte)(iBlankValue != 0 ? 1 : 0));
			return 0;
		}

		public ushort CreateIndex(ref DSIDXDesc IdxDesc)
		{
			IdxDesc.AfterUnmarshal();
			string name = IdxDesc.szName;
			FIndexes.RemoveAll(i => string.Equals(i.szName, name, StringComparison.OrdinalIgnoreCase));
			FIndexes.Add(IdxDesc);
			return 0;
		}

		public ushort RemoveIndex(IntPtr pszName)
		{
			string name = Marshal.PtrToStringAnsi(pszName);
			FIndexes.RemoveAll(i => string.Equals(i.szName, name, StringComparison.OrdinalIgnoreCase));
			return 0;
		}

		public ushort GetErrorString(ushort iErrCode, IntPtr pString)
		{
			MidasEngine.WriteError(iErrCode, pString);
			return 0;
		}

		public int FldCmp(uint iFldType, IntPtr pFld1, IntPtr pFld2, uint iUnits1, uint iUnits2)
		{
			DSFLDDesc desc = default(DSFLDDesc);
			desc.iFldType = (int)iFldType;
			desc.iUnits1 = (int)iUnits1;
			int length = FieldLength(desc);
			byte[] a = new byte[length], b = new byte[length];
			Marshal.Copy(pFld1, a, 0, length);
			Marshal.Copy(pFld2, b, 0, length);
			return FieldValues.Compare(desc, a, 0, b, 0, false);
		}

		public ushort GetProp(DSProp eProp, IntPtr piPropValue)
		{
			switch (eProp)
			{
				case DSProp.dspropLOGCHANGES: Marshal.WriteInt32(piPropValue, FLogChanges ? 1 : 0); return 0;
				case DSProp.dspropREADONLY: Marshal.WriteInt32(piPropValue, FReadOnly ? 1 : 0); return 0;
				case DSProp.dspropNOOFCHANGES: Marshal.WriteInt32(piPropValue, FLog.Count); return 0;
				case DSProp.dspropRECORDSINDS: Marshal.WriteInt32(piPropValue, FRecords.Count); return 0;
				case DSProp.dspropGETSAVEPOINT: Marshal.WriteInt32(piPropValue, FLog.Count); return 0;
				case DSProp.dspropDATAHASCHANGED: Marshal.WriteInt32(piPropValue, FLog.Count > 0 ? 1 : 0); return 0;
				case DSProp.dspropISDELTA: Marshal.WriteInt32(piPropValue, FIsDelta ? 1 : 0); return 0;
				case DSProp.dspropXML_STREAMMODE: Marshal.WriteInt32(piPropValue, 0); return 0;
				default: return MidasEngine.ErrNotSupported;
			}
		}

		public ushort SetProp(DSProp eProp, uint iPropValue)
		{
			switch (eProp)
			{
				case DSProp.dspropLOGCHANGES: FLogChanges = iPropValue != 0; return 0;
				case DSProp.dspropREADONLY: FReadOnly = iPropValue != 0; return 0;
				default: return 0;
			}
		}

		/// <summary>
		/// The callback is dropped and never called, so no field is computed through it, unlike
		/// midas.dll, which calls it to fill calculated fields.
		/// </summary>
		public ushort SetFieldCalculation(uint iClientData, pfDSCalcField pfCalc)
		{
			return 0;
		}

		/// <summary>
		/// Reconcile gives ErrNotSupported here, unlike midas.dll, which reconciles a delta against
		/// the provider's error packet through the callback.
		/// </summary>
		public ushort Reconcile(IntPtr DeltaPacket, IntPtr ErrorPacket, uint iClientData, pfDSReconcile pfReconcile) { return MidasEngine.ErrNotSupported; }
		public ushort Reserved1(IntPtr Input) { return MidasEngine.ErrNotSupported; }
		public ushort Reserved2(IntPtr Input) { return MidasEngine.ErrNotSupported; }
		public ushort Reserved3(IntPtr Input) { return MidasEngine.ErrNotSupported; }
		/// <summary>
		/// Refresh gives ErrNotSupported, unlike midas.dll, which merges the new data packet into
		/// the dataset.
		/// </summary>
		public ushort Refresh(IntPtr NewPacket, uint iClientData, pfDSReconcile pfReconcile) { return MidasEngine.ErrNotSupported; }

		/// <summary>Drops all records and the change log.</summary>
		public ushort Reset()
		{
			FRecords.Clear();
			FLog.Clear();
			NotifyChanged();
			return 0;
		}

		/// <summary>Undoes the logged changes made after the save point (a change-log count); -1 or 0 undoes them all.</summary>
		public ushort RollBack(int iSavePoint)
		{
			int keep = Math.Max(iSavePoint, 0);
			while (FLog.Count > keep) UndoChange(FLog[FLog.Count - 1]);
			NotifyChanged();
			return 0;
		}

		internal void UndoChange(DSChange Change)
		{
			FLog.Remove(Change);
			if (Change.Inserted)
				FRecords.Remove(Change.Record);
			else if (Change.Deleted)
				FRecords.Insert(Math.Min(Change.Index, FRecords.Count), Change.Record);
			else
			{
				Change.Record.Data = Change.OldData;
				Change.Record.Attr = Change.OldAttr;
				if (Change.OldAttr == DSIntf.dsRecUnmodified) Change.Record.Original = null;
			}
		}

		/// <summary>
		/// Nested datasets are not supported here: GetEmbeddedDS and MakeEmbedded give
		/// ErrNotSupported, unlike midas.dll, which keeps detail datasets in dataset fields.
		/// </summary>
		public ushort GetEmbeddedDS(uint iFieldID, out IDSBase DsDet) { DsDet = null; return MidasEngine.ErrNotSupported; }
		public ushort MakeEmbedded(IDSBase DsDet, uint iFieldsLink, IntPtr piFieldsM, IntPtr piFieldsD, string pMasterFieldName, string pDetailFieldName) { return MidasEngine.ErrNotSupported; }
		/// <summary>
		/// RefreshRecords gives ErrNotSupported, unlike midas.dll, which replaces records from a
		/// new data packet.
		/// </summary>
		public ushort RefreshRecords(IntPtr NewDataPacket, uint iRecNo, uint iClientData, pfDSReconcile pfReconcile) { return MidasEngine.ErrNotSupported; }

		public ushort ReleaseBlobs(uint iBlobId)
		{
			return 0;
		}

		/// <summary>
		/// Clone gives ErrNotSupported and leaves DataSet as it was, unlike midas.dll, which copies
		/// the dataset.
		/// </summary>
		public ushort Clone(uint iPType, LongBool bRecurse, LongBool bCloneOptParams, ref IDSBase DataSet) { return MidasEngine.ErrNotSupported; }
		public ushort Reconcile_MD(IDSBase pDsRec, IntPtr pDeltaPacket, IntPtr pErrorPacket, uint iClientData, pfDSReconcile_MD pfReconcile_MD) { return MidasEngine.ErrNotSupported; }
	}
}
