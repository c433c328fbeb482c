/*
 * Shared helpers for a dataset and field layer: they raise errors prefixed with the owning
 * component's name, look up fields by name, split semicolon-separated field lists, map variant
 * type codes to field types, format floats for field text, compare raw buffers and pack graphic
 * headers. Most routines are stateless static methods. The shared state is a set of static hooks
 * and screen objects, plus a buffer list that NativeBuffers creates on first use and Finalization
 * frees. Error paths end in DatabaseError, which always throws EDatabaseError, so a failed lookup
 * or registration surfaces as an exception rather than a null or ignored result.
 */
using Elrevia.Vcl;
using Elrevia.Vcl.Units;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;

namespace Elrevia.Vcl.Units
{
    public sealed partial class Db
    {
        public const FieldTypeFlagsLong ftNonTextTypes = FieldTypeFlagsLong.ftBytes | FieldTypeFlagsLong.ftVarBytes | FieldTypeFlagsLong.ftBlob | FieldTypeFlagsLong.ftMemo | FieldTypeFlagsLong.ftGraphic | FieldTypeFlagsLong.ftFmtMemo | FieldTypeFlagsLong.ftParadoxOle | FieldTypeFlagsLong.ftDBaseOle | FieldTypeFlagsLong.ftTypedBinary | FieldTypeFlagsLong.ftCursor | FieldTypeFlagsLong.ftADT | FieldTypeFlagsLong.ftArray | FieldTypeFlagsLong.ftReference | FieldTypeFlagsLong.ftDataSet;
        public static readonly string[] FieldTypeNames;
        public const FieldTypeFlags ftFixedSizeTypes = FieldTypeFlags.ftBoolean | FieldTypeFlags.ftSmallint | FieldTypeFlags.ftInteger | FieldTypeFlags.ftWord | FieldTypeFlags.ftFloat | FieldTypeFlags.ftCurrency | FieldTypeFlags.ftDate | FieldTypeFlags.ftTime | FieldTypeFlags.ftDateTime | FieldTypeFlags.ftAutoInc | FieldTypeFlags.ftLargeint | FieldTypeFlags.ftTimeStamp;
        /// <summary>
        /// The editing states as one flag value; dsWriteModes extends the same three with the
        /// calculated-field, filter, new-value and internal-calculation states.
        /// </summary>
        public const DataSetStateFlags dsEditModes = DataSetStateFlags.dsEdit | DataSetStateFlags.dsInsert | DataSetStateFlags.dsSetKey;
        public const ExtendedDataSetStateFlags dsWriteModes = ExtendedDataSetStateFlags.dsEdit | ExtendedDataSetStateFlags.dsInsert | ExtendedDataSetStateFlags.dsSetKey | ExtendedDataSetStateFlags.dsCalcFields | ExtendedDataSetStateFlags.dsFilter | ExtendedDataSetStateFlags.dsNewValue | ExtendedDataSetStateFlags.dsInternalCalc;
        public static readonly int[] FieldTypeVarMap;
        public const ObjectFieldTypeFlags ObjectFieldTypes = ObjectFieldTypeFlags.ftADT | ObjectFieldTypeFlags.ftArray | ObjectFieldTypeFlags.ftReference | ObjectFieldTypeFlags.ftDataSet;
        public const ushort dsMaxStringSize = (ushort)8192;
        public static DatabaseLoginHandler LoginDialogProc;
        public static DatabaseLoginReadOnlyHandler LoginDialogExProc;
        public static LoginPasswordHandler RemoteLoginDialogProc;
        public static IndexChangeHandler ScreenCursorProc;
        public static SessionHandler PasswordDialog;
        public static IDBScreen DBScreen;
        public static IDBApplication DBApplication;
        internal static TDBBufferList NativeDBBuffers;
        /// <summary>
        /// Creates the shared list on the first call and returns that same instance afterward, so
        /// Finalization has something to free only if this has run.
        /// </summary>
        internal static TDBBufferList NativeBuffers() {
            if (NativeDBBuffers == null) {
                NativeDBBuffers = new TDBBufferList();
            }
            TDBBufferList p = NativeDBBuffers;
            return p;
        }
        /// <summary>
        /// Forwards to the runtime's Delete, and StrInsert below to its Insert, so the change lands
        /// on the caller's string variable through ref.
        /// </summary>
        internal static void StrDelete(ref string Dest, int Index1, int Count) {
            Elrevia.Delphi.Units.System.Delete(ref Dest, Index1, Count);
        }
        internal static void StrInsert([In] string Src, ref string Dest, int Index) {
            Elrevia.Delphi.Units.System.Insert(Src, ref Dest, Index);
        }
        internal static readonly byte[] TypeSizes;
        internal static readonly TDataEvent[] DataEvents;
        internal static void Reserved() {
        }
        
        internal static readonly byte[][] BoolValues;
        internal static unsafe byte[] GraphicHeaderToBytes([In] BufferHeader Value) {
            // Count goes at offset 0, HType at offset 2 and Size at offset 4; BytesToGraphicHeader
            // reads the same offsets, so the two must change together. BitConverter uses machine
            // byte order, so the bytes match only between machines of the same endianness.
            byte[] p = new byte[sizeof(BufferHeader)];
            BitConverter.GetBytes(Value.Count).CopyTo(p, 0);
            BitConverter.GetBytes(Value.HType).CopyTo(p, 2);
            BitConverter.GetBytes(Value.Size).CopyTo(p, 4);
            return p;
        }
        internal static BufferHeader BytesToGraphicHeader([In] byte[] ABytes) {
            BufferHeader p;
            p.Count = BitConverter.ToUInt16(ABytes, 0);
            p.HType = BitConverter.ToUInt16(ABytes, 2);
            // Size is read as unsigned and reinterpreted without overflow checks, so a stored
            // value above int.MaxValue comes back negative. The array needs at least 8 bytes or
            // BitConverter throws.
            p.Size = unchecked((int)BitConverter.ToUInt32(ABytes, 4));
            return p;
        }
        internal static byte[] Literals;
        internal static readonly ushort[] VarTypeMap;
        internal static readonly TFieldType[] BaseFieldTypes;
        public static void DatabaseError([In] string AMessage, [DefaultParameterValue(null)] Component Component) {
            // Always throws. A component with a non-empty name prefixes the message, so a
            // component named Table1 and the message X give "Table1: X". Otherwise the message is
            // used as is.
            if (Component != null && !string.IsNullOrEmpty(TComponentHelper.get_Name(Component))) {
                throw new EDatabaseError(SysUtils.Format("%s: %s", new object[] {
					TComponentHelper.get_Name(Component),
					AMessage}));
            }
            throw new EDatabaseError(AMessage);
        }
        public static void DatabaseErrorFmt([In] string AMessage, [In] object[] Args, [DefaultParameterValue(null)] Component Component) {
            // Formats first and then hands off, so this throws as well.
            DatabaseError(SysUtils.Format(AMessage, Args), Component);
        }
        public static TField GetFieldProperty(TDataSet DataSet, Component Control, [In] string FieldName) {
            TField p = DataSet.FindField(FieldName);
            // DatabaseErrorFmt throws, so any field this returns is non-null.
            if (p == null) {
                DatabaseErrorFmt(DBConsts.SFieldNotFound, new object[] { FieldName }, Control);
            }
            return p;
        }
        public static void Finalization() {
            if (NativeDBBuffers != null) {
                NativeDBBuffers.Free();
            }
        }
        public static bool BuffersEqual(nint Buf1, nint Buf2, int Size) {
            int p;
            int bas;
            bool by;
            int ko;
            by = true;
            ko = 0;
            // Compares Size bytes starting at offset 0 and stops at the first difference. bas is
            // raised to one past the last index to serve as the loop bound: for Size 3, bytes 0, 1
            // and 2 are checked. A Size of zero or less skips the loop and reports the buffers as
            // equal.
            bas = Size - 1;
            p = ko;
            if (bas >= p) {
                bas++;
                do {
                    if (Marshal.ReadByte(Buf1, p) != Marshal.ReadByte(Buf2, p)) {
                        by = false;
                        break;
                    }
                    p++;
                } while (p != bas);
            }
            return by;
        }
        public static string ExtractFieldName([In] string Fields, ref int Pos) {
            int p;
            string @as;
            // Pos is 1-based and advanced in place, so repeated calls walk a list. For "A; B" from
            // Pos 1, the scan stops at the semicolon, returns the trimmed "A" and moves Pos past
            // the separator to 3. The next call returns "B" and leaves Pos at 5, past the end. A
            // null list counts as length 0.
            int length = Fields != null ? Fields.Length : 0;
            p = Pos;
            while (p <= length && Fields[p - 1] != ';') {
                p++;
            }
            @as = SysUtils.Trim(Elrevia.Delphi.Units.System.Copy(Fields, Pos, p - Pos));
            if (p <= length && Fields[p - 1] == ';') {
                p++;
            }
            Pos = p;
            return @as;
        }
        public static void RegisterFields([In] params TField.FieldClass[] FieldClasses) {
            // With RegisterFieldsProc unassigned, the call raises an error instead of doing
            // nothing.
            if (RegisterFieldsProc != null) {
                RegisterFieldsProc.Invoke(FieldClasses);
            } else {
                DatabaseError(DBConsts.SInvalidFieldRegistration, null);
            }
        }
        public static TFieldType VarTypeToDataType(int VarType) {
            TFieldType p;
            // Several codes share one type; for example, 3 and 18 both give ftInteger.
            switch (VarType) {
                case 2:
                case 16:
                case 17:
                     {
                        TFieldType tbas = TFieldType.ftSmallint;
                        p = tbas;
                        break;
                    }
                case 3:
                case 18:
                     {
                        TFieldType tbas = TFieldType.ftInteger;
                        p = tbas;
                        break;
                    }
                case 6:
                case 14:
                     {
                        TFieldType tbas = TFieldType.ftBCD;
                        p = tbas;
                        break;
                    }
                case 4:
                case 5:
                case 19:
                     {
                        TFieldType tbas = TFieldType.ftFloat;
                        p = tbas;
                        break;
                    }
                case 7:
                case 23:
                     {
                        TFieldType tbas = TFieldType.ftDateTime;
                        p = tbas;
                        break;
                    }
                case 11:
                     {
                        TFieldType tbas = TFieldType.ftBoolean;
                        p = tbas;
                        break;
                    }
                case 8:
                     {
                        TFieldType tbas = TFieldType.ftString;
                        p = tbas;
                        break;
                    }
                case 20:
                     {
                        TFieldType tbas = TFieldType.ftLargeint;
                        p = tbas;
                        break;
                    }
                case 0:
                default:
                     {
                        // The timestamp and FMTBcd codes are obtained from method calls at run
                        // time, so they can't be case labels. They are tested here before the
                        // fallback to ftUnknown.
                        if (VarType == SqlTimSt.VarSQLTimeStamp()) {
                            return TFieldType.ftTimeStamp;
                        }
                        if (VarType == FMTBcd.VarFMTBcd()) {
                            return TFieldType.ftFMTBcd;
                        }
                        TFieldType tbax = TFieldType.ftUnknown;
                        p = tbax;
                        break;
                    }
            }
            return p;
        }
        internal static void TFieldsGetFieldError(int Index, TDataSet Dataset) {
            // Puts Index into the list-index message and prefixes it with the dataset's name when
            // that name is non-empty.
            DatabaseError(SysUtils.Format(RTLConsts.SListIndexError, new object[] {Index}), Dataset);
        }
        internal static string FormatFloatText(double F, string FmtStr, int Precision, bool FCurrency, bool DisplayText) {
            TFloatFormat p;
            int @as;
            string @by;
            // Without a format string the value goes through FloatToStrF. Currency values use
            // ffCurrency for display text and ffFixed otherwise, both with CurrencyDecimals
            // digits. Other values use ffGeneral with 0 digits. A non-empty format string bypasses
            // all of this and goes through FormatFloat.
            if (string.IsNullOrEmpty(FmtStr)) {
                if (FCurrency) {
                    if (DisplayText) {
                        p = TFloatFormat.ffCurrency;
                    } else {
                        p = TFloatFormat.ffFixed;
                    }
                    @as = SysUtils.CurrencyDecimals;
                } else {
                    p = TFloatFormat.ffGeneral;
                    @as = 0;
                }
                @by = SysUtils.FloatToStrF(F, p, Precision, @as);
            } else {
                @by = SysUtils.FormatFloat(FmtStr, F);
            }
            return @by;
        }
        public static void InitializeScreen() {
            // The same object serves as both the screen and the application interface.
            DBScreen = new DbScreenApp();
            DBApplication = (IDBApplication)DBScreen;
        }
        internal static bool NameDelimiter(char CurChar) {
            // Codes 8 to 63 are shifted down to bit positions 0 to 55, and a character is a
            // delimiter when its bit is set in the constant mask. The unsigned cast turns codes
            // below 8 into large values, so they fail the same range check as codes above 63.
            bool p = (uint)(CurChar - 8) <= 55U && ((1UL << ((int)CurChar - 8 & 63)) & 2251877139873828UL) != 0;
            return p;
        }
        internal static bool IsLiteral(char CurChar) {
            bool res;
            // Accepts exactly three characters: double quote, single quote and backtick.
            res = CurChar == '"' || CurChar == '\'' || CurChar == '`';
            return res;
        }
    }
}
