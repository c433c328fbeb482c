/*
 * Converts parameter lists to and from nested variant arrays and moves typed values between
 * variants and raw memory. PackageParams writes one inner array per selected parameter, and
 * UnpackParams reads that same element order back into a TParams. WriteVariantToPointer and
 * AggValueAsVariant work in opposite directions, one storing a variant into unmanaged memory by
 * type code and the other reading a buffer by field type. AddSQLExprAttr fills a caller-sized
 * memory block with a header, an error message and the compiled expression, and reports back how
 * many bytes it used.
 */
using System;
using System.Runtime.InteropServices;
using Elrevia;
using Elrevia.Vcl;
using Elrevia.Delphi;
using Elrevia.Delphi.Units;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl.Units
{
    public sealed class DBClient
    {
        /// <summary>
        /// Sets every ParamTypeFlags bit, so the default argument of PackageParams selects all
        /// parameter kinds.
        /// </summary>
        public const ParamTypeFlags AllParamTypes = ParamTypeFlags.ptUnknown | ParamTypeFlags.ptInput | ParamTypeFlags.ptOutput | ParamTypeFlags.ptInputOutput | ParamTypeFlags.ptResult;
        public const sbyte AllRecords = -1;
        /// <summary>
        /// Indexed by variant type code minus 2; its 19 entries cover codes 2 through 20, the range
        /// that ParamTypeFromVarType accepts.
        /// </summary>
        internal static readonly int[] ParamTypeMap = new int[] {1, 1, 4, 4, 5, 8, 9, 0, 0, 3, 0, 0, 5, 0, 0, 1, 2, 2, 4};
        /// <summary>
        /// Uses the same indexing as ParamTypeMap, so an entry here and an entry there describe the
        /// same type code.
        /// </summary>
        internal static readonly int[] ParamTypeSize = new int[] {2, 4, 4, 8, 8, 8, 0, 0, 0, 2, 0, 0, 8, 0, 0, 1, 2, 4, 8};

        static DBClient()
        {
            // Runs once, on first use of the class; Initialize has an empty body.
            Initialize();
        }

        [return: OleVariant]
        public static object PackageParams(TParams Params, TParamTypes Types = (TParamTypes)AllParamTypes)
        {
            object result;
            TParam Param;
            TParamType ParamType;
            int I;
            int K;
            int Count;
            // Stays Null when no parameter is selected, so callers receive Null rather than an
            // empty array.
            result = (object)Variants.Null();
            Count = 0;
            // A first pass only counts matches, so the outer array can be created at its final
            // size before any element is written.
            for (I = 0; I <= Params.Count - 1; I++)
            {
                ParamType = Params[I].ParamType;
                // Ordinals of 8 or more are skipped so the shift stays inside the byte-sized flag
                // set; a parameter with ordinal 1, for example, is kept only when bit value 2 is
                // set in Types.
                if (((int)ParamType < 8) && (((int)Types & (1 << (int)ParamType)) != 0))
                {
                    Count++;
                }
            }
            if (Count > 0)
            {
                // K tracks the next free slot and advances only for parameters that pass the same
                // test as in the counting loop.
                K = 0;
                result = (object)(Variants.VarArrayCreate(new int[] {0, Count - 1}, 0xC));
                for (I = 0; I <= Params.Count - 1; I++)
                {
                    Param = Params[I];
                    ParamType = Param.ParamType;
                    if (((int)ParamType < 8) && (((int)Types & (1 << (int)ParamType)) != 0))
                    {
                        object val = Param.Value;
                        int vType = Variants.VarType(Param.Value);
                        // Values with variant type 7 or 0x17 are converted to type 5 before
                        // packing; UnpackParams converts them back according to the parameter's
                        // DataType.
                        if ((vType == 7) || (vType == 0x17))
                        {
                            val = Variants.VarAsType(Param.Value, 5);
                        }
                        // Element order is Name, Value, DataType, ParamType, Size, Precision,
                        // NumericScale, which is the order UnpackParams reads.
                        OleVariantHelper.set_Items(result, new int[] {K}, Variants.VarArrayOf(new object[] {
                                    Param.Name, 
                                    val, 
                                    (sbyte)Param.DataType, 
                                    (sbyte)Param.ParamType, 
                                    Param.Size, 
                                    Param.Precision, 
                                    Param.NumericScale}));
                        K++;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Dest stays untouched when Source is Null, is not an array, or has a first element that
        /// is not itself an array.
        /// </summary>
        public static void UnpackParams([In, OleVariantAttribute] object Source, TParams Dest)
        {
            TParam Param;
            object Item;
            int I;
            int Elements;
            TParams Params;
            if (!Variants.VarIsNull(Source) && Variants.VarIsArray(Source))
            {
                if (Variants.VarIsArray(OleVariantHelper.get_Items(Source, new int[] {0})))
                {
                    // Parameters are built in a temporary list and copied into Dest only when
                    // every item has been read, so an exception midway leaves Dest as it was.
                    Params = new TParams();
                    try
                    {
                        for (I = 0; I <= Variants.VarArrayHighBound(Source, 1); I++)
                        {
                            Item = OleVariantHelper.get_Items(Source, new int[] {I});
                            // Elements is the inner array's high bound, so an array of 7 items
                            // gives 6 and every optional field below is read; with a high bound of
                            // 1 only the name and value are read.
                            Elements = Variants.VarArrayHighBound(Item, 1);
                            Param = Params.Add() as TParam;
                            Param.Name = Convert.ToString(OleVariantHelper.get_Items(Item, new int[] {0}));
                            if (Elements > 1)
                            {
                                Param.DataType = (TFieldType)Convert.ToInt32(OleVariantHelper.get_Items(Item, new int[] {2}));
                            }

                            if (Elements > 2)
                            {
                                Param.ParamType = (TParamType)Convert.ToInt32(OleVariantHelper.get_Items(Item, new int[] {3}));
                            }

                            if (Elements > 3)
                            {
                                Param.Size = Convert.ToInt32(OleVariantHelper.get_Items(Item, new int[] {4}));
                            }

                            if (Elements > 4)
                            {
                                Param.Precision = Convert.ToInt32(OleVariantHelper.get_Items(Item, new int[] {5}));
                            }

                            if (Elements > 5)
                            {
                                Param.NumericScale = Convert.ToInt32(OleVariantHelper.get_Items(Item, new int[] {6}));
                            }

                            // The value is always read from index 1 and is assigned after
                            // DataType, so the switch below can convert it according to the
                            // restored type.
                            Param.Value = OleVariantHelper.get_Items(Item, new int[] {1});

                            switch (Param.DataType)
                            {
                                case TFieldType.ftDateTime:
                                case TFieldType.ftTimeStamp:
                                    Param.Value = Variants.VarAsType(Param.Value, 0x17);
                                    break;
                                case TFieldType.ftDate:
                                    Param.Value = Variants.VarAsType(Param.Value, 7);
                                    break;
                            }
                        }

                        // Assign copies the temporary list into Dest, and the finally block frees
                        // the temporary list whether or not an exception occurred.
                        Dest.Assign(Params);
                    }
                    finally
                    {
                        Params.Free();
                    }
                }
            }

        }

        /// <summary>
        /// P must point to enough writable memory for the chosen type, which is at most 8 bytes
        /// here; unlisted codes write nothing and return false.
        /// </summary>
        public static bool WriteVariantToPointer([Variant] object Value, int AType, IntPtr P)
        {
            bool result = true;
            double DT;
            switch (AType)
            {
                case 2:
                case 0x12:
                    Marshal.WriteInt16(P, Convert.ToInt16(Value));
                    break;
                case 3:
                case 0x13:
                    Marshal.WriteInt32(P, Convert.ToInt32(Value));
                    break;
                case 4:
                    Marshal.Copy(BitConverter.GetBytes(Convert.ToSingle(Value)), 0, P, 4);
                    break;
                case 5:
                    Marshal.WriteInt64(P, BitConverter.DoubleToInt64Bits(Convert.ToDouble(Value)));
                    break;
                case 11:
                    // The Boolean is stored as a 16-bit 1 or 0.
                    if (Convert.ToBoolean(Value))
                        Marshal.WriteInt16(P, 1);
                    else
                        Marshal.WriteInt16(P, 0);
                    break;
                case 14:
                    // ToOACurrency stores the amount as a 64-bit integer scaled by 10000.
                    Marshal.WriteInt64(P, decimal.ToOACurrency((decimal)Value));
                    break;
                case 17:
                    Marshal.WriteByte(P, Convert.ToByte(Value));
                    break;
                case 20:
                    Marshal.WriteInt64(P, Convert.ToInt64(Value));
                    break;
                case 23:
                    // The date-time is turned into a millisecond count held as a double; a NaN or
                    // infinite result throws before anything reaches P.
                    DT = (double)SysUtils.TimeStampToMSecs(SysUtils.DateTimeToTimeStamp(Convert.ToDateTime(Value)));
                    if (double.IsNaN(DT) || double.IsInfinity(DT))
                        throw new OverflowException();
                    Marshal.WriteInt64(P, BitConverter.DoubleToInt64Bits(DT));
                    break;
                default:
                    result = false;
                    break;
            }

            return result;
        }

        public static int ParamTypeFromVarType(int T)
        {
            int result;
            // Codes outside 2 to 20 map to 0. For example, T = 3 reads ParamTypeMap[1], which is
            // 1.
            if ((T < 2) || (T > 20))
                result = 0;
            else
                result = ParamTypeMap[T - 2];
            return result;
        }

        public static int ParamLenFromVarType(int T)
        {
            int result;
            // Uses the same bounds as ParamTypeFromVarType; T = 5 reads ParamTypeSize[3], which is
            // 8, and T = 21 gives 0.
            if ((T < 2) || (T > 20))
                result = 0;
            else
                result = ParamTypeSize[T - 2];
            return result;
        }

        internal static bool KeyBuffersEqual(TCDSKeyBuffer B1, TCDSKeyBuffer B2, int DataSize)
        {
            bool result;
            // Comparing the cheap header fields first means the data bytes are compared only when
            // Exclusive and FieldCount already match.
            if (B1.Exclusive != B2.Exclusive || B1.FieldCount != B2.FieldCount)
                result = false;
            else
                result = true;
            if (result)
                result = Db.BuffersEqual(B1.Data, B2.Data, DataSize);
            return result;
        }

        internal static bool SameBookmarkBits(byte[] BM1, byte[] BM2)
        {
            bool result = false;
            int I;
            // A null array counts as length 0, so two nulls, or a null and an empty array, compare
            // equal.
            if ((BM1 != null ? BM1.Length : 0) == (BM2 != null ? BM2.Length : 0))
            {
                for (I = 0; I <= (BM1 != null ? BM1.Length : 0) - 1; I++)
                {
                    // Returns false at the first byte that differs.
                    if (BM1[I] != BM2[I])
                        return result;
                }
                result = true;
            }
            return result;
        }

        [return: Variant]
        internal static object AggValueAsVariant(TAggregate Agg, IntPtr Buffer)
        {
            byte[] PointerTmp;
            object result;
            TTimeStamp ts;
            IntPtr Strs;
            // Buffer is read according to the aggregate's DataType, and any type not listed gives
            // Null.
            switch (Agg.DataType)
            {
                case TFieldType.ftString:
                case TFieldType.ftGuid:
                    result = Marshal.PtrToStringAnsi(Buffer);
                    break;
                case TFieldType.ftSmallint:
                    result = Marshal.ReadInt16(Buffer);
                    break;
                case TFieldType.ftInteger:
                    result = Marshal.ReadInt32(Buffer);
                    break;
                case TFieldType.ftBoolean:
                    result = Marshal.ReadInt16(Buffer) != 0;
                    break;
                case TFieldType.ftFloat:
                    result = BitConverter.Int64BitsToDouble(Marshal.ReadInt64(Buffer));
                    break;
                case TFieldType.ftBCD:
                    // Exactly 34 bytes are copied out of Buffer before decoding, so Buffer must
                    // hold at least that many.
                    PointerTmp = new byte[34];
                    Marshal.Copy(Buffer, PointerTmp, 0, PointerTmp.Length);
                    result = TBcd.FromBytes(PointerTmp);
                    break;
                case TFieldType.ftDate:
                    // Only the date part is read; the time is set to zero.
                    ts.Time = 0;
                    ts.Date = Marshal.ReadInt32(Buffer);
                    result = SysUtils.TimeStampToDateTime(ts);
                    break;
                case TFieldType.ftTime:
                    ts.Time = Marshal.ReadInt32(Buffer);
                    // A time value gets a fixed date part so that TimeStampToDateTime can convert
                    // it.
                    ts.Date = 693594;
                    result = SysUtils.TimeStampToDateTime(ts);
                    break;
                case TFieldType.ftDateTime:
                    // The buffer holds a double millisecond count, which is truncated to whole
                    // milliseconds before conversion.
                    result = SysUtils.TimeStampToDateTime(SysUtils.MSecsToTimeStamp(Elrevia.Delphi.Units.System.Trunc(BitConverter.Int64BitsToDouble(Marshal.ReadInt64(Buffer)))));
                    break;
                case TFieldType.ftWideString:
                    // For wide strings, Buffer holds a pointer to a block whose first 16 bits give
                    // the character count, with the characters starting 2 bytes in.
                    Strs = Marshal.ReadIntPtr(Buffer);
                    result = Marshal.PtrToStringUni(new IntPtr(Strs.ToInt64() + 2), Marshal.ReadInt16(Strs));
                    break;
                case TFieldType.ftTimeStamp:
                    result = SqlTimSt.VarSQLTimeStampCreate((TSQLTimeStamp)Marshal.PtrToStructure(Buffer, typeof(TSQLTimeStamp)));
                    break;
                case TFieldType.ftFMTBcd:
                    PointerTmp = new byte[34];
                    Marshal.Copy(Buffer, PointerTmp, 0, PointerTmp.Length);
                    result = FMTBcd.VarFMTBcdCreate(TBcd.FromBytes(PointerTmp));
                    break;
                default:
                    result = Variants.Null();
                    break;
            }

            return result;
        }

        /// <summary>
        /// Size is the capacity of Mem on entry and the number of bytes used on return. The block
        /// layout is the ExprHeader, then Len message bytes, then the parser's filter data.
        /// </summary>
        public static void AddSQLExprAttr(TExprParser ExprParser, [In] string ExprText, [In] string ExprErrMsg, [In] string FieldName, int FieldIndex, TConstraintType ConstraintType, bool Required, IntPtr Mem, ref int Size)
        {
            int Len;
            int Offset = Size;
            string ErrCopy;
            int TotalSize;
            int MaxLen;
            TParserOptions Options;
            // Without a message of its own, a non-default constraint builds one from the failure
            // text and the expression, and names the field only when the constraint type is
            // ctField and a field name is given.
            if (ConstraintType != TConstraintType.ctDefault && System.String.IsNullOrEmpty(ExprErrMsg))
            {
                if ((ConstraintType == TConstraintType.ctField) && !System.String.IsNullOrEmpty(FieldName))
                {
                    ErrCopy = SysUtils.Format("%s %s: %s %s", new object[] {
                        MidConst.SConstraintFailed,
                        MidConst.SField,
                        FieldName,
                        ExprText
                    });
                }
                else
                {
                    ErrCopy = SysUtils.Format("%s %s", new object[] {
                        MidConst.SConstraintFailed,
                        ExprText
                    });
                }

            }
            else
            {
                ErrCopy = ExprErrMsg;
            }

            Len = ((ErrCopy != null ? ErrCopy.Length : 0));
            TotalSize = Marshal.SizeOf(typeof(ExprHeader));
            // From here on, Offset is the room left after the header.
            Offset = Offset - TotalSize;
            if (Len > 0)
            {
                // A message that fits gains one extra character of padding. A message that does
                // not fit is cut to Offset - 1 characters and padded back to Offset, so it fills
                // all the remaining room.
                if (Len >= Offset)
                {
                    MaxLen = Offset - 1;
                    if (MaxLen > ErrCopy.Length)
                        ErrCopy = ErrCopy.PadRight(MaxLen);
                    else
                        ErrCopy = ErrCopy.Substring(0, MaxLen);
                    if (Offset > ErrCopy.Length)
                        ErrCopy = ErrCopy.PadRight(Offset);
                    else
                        ErrCopy = ErrCopy.Substring(0, Offset);
                    Len = Offset;
                }
                else
                {
                    Len = Len + 1;
                    if (Len > ErrCopy.Length)
                        ErrCopy = ErrCopy.PadRight(Len);
                    else
                        ErrCopy = ErrCopy.Substring(0, Len);
                }

                Marshal.Copy(Elrevia.Delphi.Units.System.BytesOf(ErrCopy), 0, new IntPtr(Mem.ToInt64() + TotalSize), Len);
                // If the header took 12 bytes and Size was 100, then Offset was 88; a 20-character
                // message gives Len 21, leaving 67 bytes for the expression.
                Offset = Offset - Len;
            }

            // Header layout is the message length at offset 0, FieldIndex at 4 and the Required
            // byte at 8; when the message is empty, Len is 0 and no message bytes are written.
            Marshal.WriteInt32(Mem, Len);
            Marshal.WriteInt32(Mem, (int)4, FieldIndex);
            Marshal.WriteByte(Mem, (int)8, (byte)(Required ? 1 : 0));
            // Parser options depend on the constraint type and on whether a field name was given,
            // and they must be set before SetExprParams compiles the text.
            Options = TParserOptions.poExtSyntax;
            if (ConstraintType == TConstraintType.ctDefault)
                Options |= TParserOptions.poDefaultExpr;
            if (ConstraintType == TConstraintType.ctRecord)
                Options |= TParserOptions.poUseOrigNames;
            if (!System.String.IsNullOrEmpty(FieldName))
                Options |= TParserOptions.poFieldNameGiven;
            ExprParser.SetExprParams(ExprText, default(TFilterOptions), Options, FieldName);
            // The copy of the filter data is capped at the remaining room, so the written data
            // never runs past the capacity given in Size.
            if (ExprParser.DataSize < Offset)
                Offset = ExprParser.DataSize;
            Marshal.Copy(ExprParser.FilterData, 0, new IntPtr(Mem.ToInt64() + TotalSize + Len), Offset);
            // Continuing the example, 30 bytes of filter data give a returned Size of 30 + 12 + 21
            // = 63.
            Size = Offset + TotalSize + Len;
        }

        /// <summary>
        /// Called from the static constructor, and has an empty body.
        /// </summary>
        public static void Initialize()
        {
        }
    }
}
