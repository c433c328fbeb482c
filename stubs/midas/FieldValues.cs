// Stand-in for midas.dll's field comparison: how the managed cursor engine orders and compares the
// field values it keeps in its record bytes.
using System;
using System.Text;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl.Midas
{
	/// <summary>Reads and compares field values in record bytes by their DSIntf field type.</summary>
	internal static class FieldValues
	{
		/// <summary>The value of a field as a comparable object (null when blank).</summary>
		public static IComparable Read(DSFLDDesc Desc, byte[] Data, int Offset)
		{
			switch (Desc.iFldType)
			{
				case DSIntf.fldZSTRING:
					int end = Offset;
					while (end < Offset + Desc.iFldLen && Data[end] != 0) end++;
					return Encoding.Default.GetString(Data, Offset, end - Offset);
				case DSIntf.fldUNICODE:
					string text = Encoding.Unicode.GetString(Data, Offset, Desc.iFldLen);
					int zero = text.IndexOf('\0');
					return zero >= 0 ? text.Substring(0, zero) : text;
				case DSIntf.fldINT16: case DSIntf.fldBOOL: return BitConverter.ToInt16(Data, Offset);
				case DSIntf.fldUINT16: return BitConverter.ToUInt16(Data, Offset);
				case DSIntf.fldINT32: case DSIntf.fldDATE: case DSIntf.fldTIME: return BitConverter.ToInt32(Data, Offset);
				case DSIntf.fldUINT32: return BitConverter.ToUInt32(Data, Offset);
				case DSIntf.fldINT64: return BitConverter.ToInt64(Data, Offset);
				case DSIntf.fldFLOAT: case DSIntf.fldTIMESTAMP: return BitConverter.ToDouble(Data, Offset);
				case DSIntf.fldDATETIME:
					// A TSQLTimeStamp: year, month, day, hour, minute, second (two bytes each), then milliseconds.
					long stamp = 0;
					for (int i = 0; i < 6; i++) stamp = stamp * 10000 + BitConverter.ToUInt16(Data, Offset + 2 * i);
					return stamp * 1000 + BitConverter.ToUInt32(Data, Offset + 12);
				default:
					byte[] bytes = new byte[Desc.iFldLen];
					Array.Copy(Data, Offset, bytes, 0, bytes.Length);
					return Convert.ToBase64String(bytes);
			}
		}

		/// <summary>Compares the field in two records' bytes; blanks sort first.</summary>
		public static int Compare(DSFLDDesc Desc, byte[] A, int OffsetA, byte[] B, int OffsetB, bool CaseInsensitive)
		{
			IComparable a = Read(Desc, A, OffsetA), b = Read(Desc, B, OffsetB);
			if (a is string && CaseInsensitive) return string.Compare((string)a, (string)b, StringComparison.CurrentCultureIgnoreCase);
			if (a is string) return string.CompareOrdinal((string)a, (string)b);
			return a.CompareTo(b);
		}

		public static bool IsBlank(DSFLDDesc Desc, byte[] Data)
		{
			return Data[Desc.iNullOffsInRec] != 0;
		}

		/// <summary>Compares records on index key fields (1-based field numbers) with their order flags.</summary>
		public static int CompareKeys(DSFLDDesc[] Fields, DSIDXDesc Index, byte[] A, byte[] B, int KeyCount)
		{
			for (int k = 0; k < Math.Min(KeyCount, Index.iFields); k++)
			{
				DSFLDDesc desc = Fields[Index.iKeyFields[k] - 1];
				bool blankA = IsBlank(desc, A), blankB = IsBlank(desc, B);
				int c = blankA || blankB ? (blankA ? 1 : 0) - (blankB ? 1 : 0) : Compare(desc, A, desc.iFldOffsInRec, B, desc.iFldOffsInRec, Index.bCaseInsensitive[k] != 0);
				if (blankA && blankB) c = 0;
				else if (blankA != blankB) c = blankA ? -1 : 1;
				if (c != 0) return Index.bDescending[k] != 0 ? -c : c;
			}
			return 0;
		}
	}
}
