// Stand-in for midas.dll's data packet writer (IDSWriter): the provider's TDataPacketWriter gives it
// column descriptors, attributes and field values row by row; it builds the packet in the managed
// engine's format (see DataPacket), which a client dataset's DSBase reads with AppendData.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using Elrevia.Delphi;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl.Midas
{
	/// <summary>
	/// Keeps every column, attribute and row in memory and serializes them only when GetDataPacket
	/// or GetSize is called, through Build and then DataPacket.Write, so GetSize builds and throws
	/// away a whole packet just to measure it. The XML mode that SetXMLMode stores never changes
	/// this output, unlike midas.dll, which writes an XML packet in XML mode. EndOfNestedRows
	/// refuses nested rows with ErrNotSupported, where midas.dll accepts them.
	/// </summary>
	public class DSWriter : IDSWriter
	{
		readonly List<TDSDataPacketFldDesc> FColumns = new List<TDSDataPacketFldDesc>();
		readonly List<string> FSubTypes = new List<string>();
		readonly List<byte[][]> FRows = new List<byte[][]>();
		readonly List<KeyValuePair<string, KeyValuePair<uint, byte[]>>> FAttributes = new List<KeyValuePair<string, KeyValuePair<uint, byte[]>>>();
		byte[][] FRow;
		int FColumn;
		int FXMLMode;

		static readonly string[] SubTypeNames = { DSIntf.szstMONEY, DSIntf.szstMEMO, DSIntf.szstBINARY, DSIntf.szstFMTMEMO, DSIntf.szstOLEOBJ, DSIntf.szstGRAPHIC,
			DSIntf.szstDBSOLEOBJ, DSIntf.szstTYPEDBINARY, DSIntf.szstACCOLEOBJ, DSIntf.szstWideMEMO, DSIntf.szstHMEMO, DSIntf.szstHBINARY, DSIntf.szstAUTOINC, DSIntf.szstGUID, DSIntf.szstFIXEDCHAR };
		static readonly int[] SubTypeCodes = { DSIntf.fldstMONEY, DSIntf.fldstMEMO, DSIntf.fldstBINARY, DSIntf.fldstFMTMEMO, DSIntf.fldstOLEOBJ, DSIntf.fldstGRAPHIC,
			DSIntf.fldstDBSOLEOBJ, DSIntf.fldstTYPEDBINARY, DSIntf.fldstACCOLEOBJ, DSIntf.fldstWIDEMEMO, DSIntf.fldstHMEMO, DSIntf.fldstHBINARY, DSIntf.fldstAUTOINC, DSIntf.fldstGUID, DSIntf.fldstFIXED };

		public ushort Init_Sequential(uint Version, ushort Columns)
		{
			FColumns.Clear();
			FSubTypes.Clear();
			FAttributes.Clear();
			return Reset();
		}

		public ushort Init(uint Version, ushort Columns, ref TDSDataPacketFldDesc FieldDesc)
		{
			Init_Sequential(Version, Columns);
			return AddColumnDesc(ref FieldDesc);
		}

		/// <summary>Packet attributes are kept for the dataset; column attributes for the last column (its SUBTYPE sets the field subtype).</summary>
		public ushort AddAttribute(TPcktAttrArea AttrArea, IntPtr Attr, uint AttrType, uint Len, IntPtr Value)
		{
			string name = Marshal.PtrToStringAnsi(Attr);
			byte[] value = new byte[Len];
			if (Len > 0) Marshal.Copy(Value, value, 0, (int)Len);
			int fieldNo = AttrArea == TPcktAttrArea.fldAttrArea ? FColumns.Count : 0;
			if (fieldNo > 0 && string.Equals(name, DSIntf.szSUBTYPE, StringComparison.OrdinalIgnoreCase))
				FSubTypes[fieldNo - 1] = Encoding.Default.GetString(value).TrimEnd('\0');
			FAttributes.Add(new KeyValuePair<string, KeyValuePair<uint, byte[]>>(fieldNo + ":" + name, new KeyValuePair<uint, byte[]>(AttrType, value)));
			return 0;
		}

		public ushort AddColumnDesc(ref TDSDataPacketFldDesc FldDes)
		{
			FColumns.Add(FldDes);
			FSubTypes.Add("");
			return 0;
		}

		/// <summary>
		/// Takes the next value of the current row: first the row's status byte (its DSIntf record
		/// attribute), then one value a column; the row is complete when every column has one.
		/// </summary>
		public ushort PutField(TPcktFldStatus FldStatus, uint Len, IntPtr Src)
		{
			if (FColumns.Count == 0) return MidasEngine.ErrInvalid;
			if (FRow == null)
			{
				FRow = new byte[FColumns.Count + 1][];
				FRow[0] = new byte[] { Len > 0 && Src != IntPtr.Zero ? Marshal.ReadByte(Src) : (byte)0 };
				FColumn = 1;
				return 0;
			}
			byte[] value = null;
			if (FldStatus != TPcktFldStatus.fldIsNull)
			{
				value = new byte[Len];
				if (Len > 0 && Src != IntPtr.Zero) Marshal.Copy(Src, value, 0, (int)Len);
			}
			FRow[FColumn++] = value;
			if (FColumn == FColumns.Count + 1)
			{
				FRows.Add(FRow);
				FRow = null;
			}
			return 0;
		}

		/// <summary>The engine's field descriptor for a packet column: its DSIntf type from the packet type code and size, and its subtype.</summary>
		DSFLDDesc Descriptor(int Index)
		{
			TDSDataPacketFldDesc column = FColumns[Index];
			uint type = (uint)column.iFieldType;
			int code = (int)((type & DSIntf.dsTypeBitsMask) >> DSIntf.dsSizeBitsLen);
			int size = (int)(type & 0xFFFF);
			bool varying = (type & DSIntf.dsVaryingFldType) != 0;
			DSFLDDesc desc = default(DSFLDDesc);
			desc.szName = column.szFieldName;
			desc.iFldAttr = column.iAttributes;
			switch (code)
			{
				case DSIntf.dsfldINT: desc.iFldType = size == 2 ? DSIntf.fldINT16 : size == 8 ? DSIntf.fldINT64 : DSIntf.fldINT32; break;
				case DSIntf.dsfldUINT: desc.iFldType = size == 2 ? DSIntf.fldUINT16 : DSIntf.fldUINT32; break;
				case DSIntf.dsfldBOOL: desc.iFldType = DSIntf.fldBOOL; break;
				case DSIntf.dsfldFLOATIEEE: desc.iFldType = DSIntf.fldFLOAT; break;
				case DSIntf.dsfldBCD: desc.iFldType = DSIntf.fldBCD; desc.iUnits1 = (size - 2) * 2; break;
				case DSIntf.dsfldFMTBCD: desc.iFldType = DSIntf.fldFMTBCD; desc.iUnits1 = (size - 2) * 2; break;
				case DSIntf.dsfldDATE: desc.iFldType = DSIntf.fldDATE; break;
				case DSIntf.dsfldTIME: desc.iFldType = DSIntf.fldTIME; break;
				case DSIntf.dsfldTIMESTAMP: desc.iFldType = DSIntf.fldTIMESTAMP; break;
				case DSIntf.dsfldDATETIME: desc.iFldType = DSIntf.fldDATETIME; break;
				case DSIntf.dsfldZSTRING: desc.iFldType = DSIntf.fldZSTRING; desc.iUnits1 = FieldSize(Index, size, varying); break;
				case DSIntf.dsfldUNICODE: desc.iFldType = DSIntf.fldUNICODE; desc.iUnits1 = FieldSize(Index, size, varying) * 2; break;
				case DSIntf.dsfldBYTES:
					if (varying && size == 4) desc.iFldType = DSIntf.fldBLOB;
					else if (varying) { desc.iFldType = DSIntf.fldVARBYTES; desc.iUnits1 = FieldSize(Index, size, true); }
					else { desc.iFldType = DSIntf.fldBYTES; desc.iUnits1 = size; }
					break;
				default: desc.iFldType = DSIntf.fldBYTES; desc.iUnits1 = size; break;
			}
			int sub = Array.IndexOf(SubTypeNames, FSubTypes[Index]);
			if (sub >= 0) desc.iFldSubType = SubTypeCodes[sub];
			return desc;
		}

		/// <summary>The declared size of a varying column: its WIDTH attribute, else the longest value written.</summary>
		int FieldSize(int Index, int SizeBits, bool Varying)
		{
			foreach (KeyValuePair<string, KeyValuePair<uint, byte[]>> a in FAttributes)
				if (a.Key == (Index + 1) + ":" + DSIntf.szWIDTH && a.Value.Value.Length >= 2)
					return a.Value.Value.Length >= 4 ? BitConverter.ToInt32(a.Value.Value, 0) : BitConverter.ToInt16(a.Value.Value, 0);
			int longest = Varying ? 0 : SizeBits;
			foreach (byte[][] row in FRows) if (row[Index + 1] != null) longest = Math.Max(longest, row[Index + 1].Length);
			return Math.Max(longest, 1);
		}

		/// <summary>The dataset the packet stands for: the columns laid out as fields and the rows as records.</summary>
		internal DSBase Build()
		{
			DSBase data = new DSBase();
			DSFLDDesc[] fields = new DSFLDDesc[FColumns.Count];
			for (int i = 0; i < fields.Length; i++) fields[i] = Descriptor(i);
			data.FFields = fields;
			data.Layout();
			foreach (KeyValuePair<string, KeyValuePair<uint, byte[]>> a in FAttributes)
			{
				data.FOptParams[0].Add(new KeyValuePair<string, byte[]>(a.Key, a.Value.Value));
				data.FOptTypes[a.Key] = a.Value.Key;
			}
			foreach (byte[][] row in FRows)
			{
				DSRecord record = data.NewRecord(new byte[data.FRecSize]);
				record.Attr = row[0][0];
				for (int i = 0; i < fields.Length; i++)
				{
					DSFLDDesc desc = data.FFields[i];
					byte[] value = row[i + 1];
					if (value == null) { record.Data[desc.iNullOffsInRec] = 1; continue; }
					if (desc.iFldType == DSIntf.fldBLOB) { record.Blobs[i + 1] = value; continue; }
					if (desc.iFldType == DSIntf.fldVARBYTES)
					{
						BitConverter.GetBytes((short)value.Length).CopyTo(record.Data, desc.iFldOffsInRec);
						Array.Copy(value, 0, record.Data, desc.iFldOffsInRec + 2, Math.Min(value.Length, desc.iFldLen - 2));
					}
					else Array.Copy(value, 0, record.Data, desc.iFldOffsInRec, Math.Min(value.Length, desc.iFldLen));
				}
				data.FRecords.Add(record);
			}
			return data;
		}

		public ushort GetDataPacket(ref IntPtr SA)
		{
			SA = DataPacket.Write(Build());
			return 0;
		}

		public ushort GetSize(ref uint DataPacketSize)
		{
			IntPtr packet = DataPacket.Write(Build());
			int upper;
			ActiveX.SafeArrayGetUBound(packet, 1, out upper);
			ActiveX.SafeArrayDestroy(packet);
			DataPacketSize = (uint)(upper + 1);
			return 0;
		}

		/// <summary>Drops the rows written so far; the columns stay for the next rows.</summary>
		public ushort Reset()
		{
			FRows.Clear();
			FRow = null;
			FColumn = 0;
			return 0;
		}

		public ushort GetColumnCount(ref uint Count)
		{
			Count = (uint)FColumns.Count;
			return 0;
		}

		public ushort GetColumnDescs(IntPtr FieldDes)
		{
			WinUtils.ArrayToNativeBuf(FColumns.ToArray(), FieldDes);
			return 0;
		}

		public ushort GetErrorString(ushort iErrCode, IntPtr pString)
		{
			MidasEngine.WriteError(iErrCode, pString);
			return 0;
		}

		public ushort EndOfNestedRows()
		{
			return MidasEngine.ErrNotSupported;
		}

		public ushort SetXMLMode(int iMode)
		{
			FXMLMode = iMode;
			return 0;
		}

		public uint GetXMLMode()
		{
			return (uint)FXMLMode;
		}
	}
}
