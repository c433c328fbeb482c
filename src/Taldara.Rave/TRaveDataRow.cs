using System;
using Elrevia.Delphi;

namespace Taldara.Rave
{
    /// <summary>
    /// One buffered row of a data view: the native field buffer, its type in the value list and
    /// the next saved row.
    /// </summary>
    /// <remarks>
    /// DataPtr holds a row as TDLBuffer builds it: a header of one 8-byte slot per field (the
    /// offset of the native value, then the offset of the display text; 0 = none, -1 = null),
    /// then the values. Strings are tagged records (2, length, UTF-16 bytes; 1, length, ANSI
    /// bytes; 0), blobs a 4-byte length and the bytes, floats 10 bytes.
    /// </remarks>
    [TUnitName("Taldara.Rave.RvData")]
    public class TRaveDataRow
    {
        public byte[] DataPtr;
        public TDataRowType DataRowType;
        public TRaveDataRow Next;

        /// <summary>Moves this row's buffer into Dest, leaving this row empty.</summary>
        public void MoveTo(TRaveDataRow Dest)
        {
            Dest.DataPtr = DataPtr;
            DataPtr = null;
        }

        /// <summary>Sizes the buffer for a row of ASize bytes.</summary>
        public void Init(int ASize)
        {
            DataPtr = new byte[ASize < 0 ? 0 : ASize];
        }

        public void Free()
        {
            DataPtr = null;
        }

        private int Slot(int Index, int Part)
        {
            int At = Index * 8 + Part;
            if (DataPtr == null || Index < 0 || At + 4 > DataPtr.Length)
            {
                return 0;
            }
            return BitConverter.ToInt32(DataPtr, At);
        }

        /// <summary>Offset of field Index's native value in DataPtr; 0 or less when it has none.</summary>
        public int GetNativePtr(int Index)
        {
            return Slot(Index, 0);
        }

        /// <summary>Offset and byte count of a length-prefixed native value (blob, memo, graphic).</summary>
        public void GetNativeData(int Index, ref int Ptr, ref int Size)
        {
            int P = GetNativePtr(Index);
            if (P > 0)
            {
                Size = BitConverter.ToInt32(DataPtr, P);
                if (Size < 0)
                {
                    Size = 0;
                }
                Ptr = P + 4;
            }
            else
            {
                Ptr = 0;
                Size = 0;
            }
        }

        /// <summary>The native value of a string field.</summary>
        public string GetNativeStr(int Index)
        {
            return ReadStr(GetNativePtr(Index));
        }

        /// <summary>The display text the connection sent for field Index, or "" when it sent none.</summary>
        public string GetFormattedStr(int Index)
        {
            return ReadStr(Slot(Index, 4));
        }

        private string ReadStr(int P)
        {
            string Result = "";
            if (P <= 0)
            {
                return Result;
            }
            // The UTF-16 part is taken when present; the ANSI part only when it is the sole one.
            while (P + 4 <= DataPtr.Length)
            {
                int Tag = BitConverter.ToInt32(DataPtr, P);
                if (Tag == 0)
                {
                    break;
                }
                int Len = BitConverter.ToInt32(DataPtr, P + 4);
                P += 8;
                if (Tag == 2)
                {
                    return System.Text.Encoding.Unicode.GetString(DataPtr, P, Len);
                }
                if (Tag == 1)
                {
                    Result = System.Text.Encoding.Default.GetString(DataPtr, P, Len);
                }
                P += Len;
            }
            return Result;
        }
    }
}
