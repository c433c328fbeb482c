/*
 * Typed field objects read values from the parent data view's active row. A field gets its value
 * from the row's DataPtr byte array at an offset the row returns for DataIndex; an offset of 0 or
 * less means no stored value, and IsNull is then true. TRaveDataField exposes As* properties that
 * call virtual getters. Its base getters parse AsString, which comes from the row's formatted
 * text. Subclasses decode native bytes instead and build their other representations from one
 * primary accessor. Parent is cast to TRaveBaseDataView on every read, so it must be one.
 */
using System;
using Elrevia.Delphi;
using Elrevia.Vcl.Units;

namespace Taldara.Rave
{
    public partial class TRaveDateField : TRaveDateTimeField
    {
        protected internal override TRPDataType GetDataType() { return TRPDataType.dtDate; }
        /// <summary>
        /// Text is chosen in this order: NullText for a null field, DisplayFormat applied to AsDate
        /// when a format is set, then the inherited text, then the "ddddd" pattern.
        /// </summary>
        protected internal override string GetAsString()
        {
            string result;
            if (IsNull)
                result = NullText;
            else if (string.IsNullOrEmpty(DisplayFormat) == false)
                result = SysUtils.FormatDateTime(DisplayFormat, AsDate);
            else
            {
                result = base.GetAsString();
                if (string.IsNullOrEmpty(result))
                    result = SysUtils.FormatDateTime("ddddd", AsDate);
            }
            return result;
        }

        /// <summary>
        /// The full date-time of a date field is its date alone, so AsFloat (inherited) also
        /// returns a whole day number.
        /// </summary>
        protected internal override TDateTime GetAsDateTime()
        {
            return AsDate;
        }

        /// <summary>
        /// Reads the 8 stored bytes as a TDateTime. With no stored value, NullText is parsed (0 if
        /// it fails) and truncated to its whole-day part.
        /// </summary>
        protected internal override TDateTime GetAsDate()
        {
            TDateTime result;
            // GetNativePtr gives the byte offset of this field inside the row buffer; a value of 0
            // or less means nothing is stored.
            int P = ((TRaveBaseDataView)Parent).ActiveDataRow().GetNativePtr(DataIndex);
            if (P > 0)
            {
                // A fixed 8-byte copy matches the size GetDataSize reports for dtDate.
                var j = new byte[8];
                Array.Copy(((TRaveBaseDataView)Parent).ActiveDataRow().DataPtr, P, j, 0, 8);
                try
                {
                    result = TDateTime.FromBytes(j);
                }
                catch
                {
                    // If the bytes cannot be decoded, the current date and time are returned
                    // instead of an exception.
                    result = SysUtils.Now();
                }
            }
            else
                result = (TDateTime)Elrevia.Delphi.Units.System.Int((double)SysUtils.StrToDateTimeDef(NullText, (TDateTime)0d));

            return result;
        }

        /// <summary>
        /// A date field carries no time of day, so its time is always zero.
        /// </summary>
        protected internal override TDateTime GetAsTime()
        {
            return (TDateTime)0d;
        }

        public TRaveDateField(System.ComponentModel.Component AOwner) : base(AOwner) { }
    }

    public partial class TRaveDateTimeField : TRaveFormattedField
    {
        protected internal override TRPDataType GetDataType() { return TRPDataType.dtDateTime; }

        /// <summary>
        /// Same order as the date field, except the format is applied to the full AsDateTime and
        /// the last fallback is the "c" pattern.
        /// </summary>
        protected internal override string GetAsString()
        {
            string result;
            if (IsNull)
                result = NullText;
            else if (string.IsNullOrEmpty(DisplayFormat) == false)
                result = SysUtils.FormatDateTime(DisplayFormat, AsDateTime);
            else
            {
                result = base.GetAsString();
                if (string.IsNullOrEmpty(result))
                    result = SysUtils.FormatDateTime("c", AsDateTime);
            }
            return result;
        }

        /// <summary>
        /// The numeric value is the TDateTime day count, so noon on day 45000 gives 45000.5.
        /// </summary>
        protected internal override double GetAsFloat()
        {
            return (double)AsDateTime;
        }

        /// <summary>
        /// Unlike the date field, this read has no try/catch, so a decoding failure in
        /// TDateTime.FromBytes reaches the caller. Without a stored value, NullText is parsed with
        /// 0 as the default.
        /// </summary>
        protected internal override TDateTime GetAsDateTime()
        {
            TDateTime result;
            int P = ((TRaveBaseDataView)Parent).ActiveDataRow().GetNativePtr(DataIndex);
            if (P > 0)
            {
                var j = new byte[8];
                Array.Copy(((TRaveBaseDataView)Parent).ActiveDataRow().DataPtr, P, j, 0, 8);
                result = TDateTime.FromBytes(j);
            }
            else
                result = SysUtils.StrToDateTimeDef(NullText, (TDateTime)0d);
            return result;
        }

        /// <summary>
        /// Keeps the whole-day part: 45000.75 gives 45000.0.
        /// </summary>
        protected internal override TDateTime GetAsDate()
        {
            return (TDateTime)Elrevia.Delphi.Units.System.Int((double)AsDateTime);
        }

        /// <summary>
        /// Keeps the day fraction: 45000.75 gives 0.75, which is 18:00.
        /// </summary>
        protected internal override TDateTime GetAsTime()
        {
            return (TDateTime)Elrevia.Delphi.Units.System.Frac((double)AsDateTime);
        }

        public TRaveDateTimeField(System.ComponentModel.Component AOwner) : base(AOwner) { }
    }

    public partial class TRaveTimeField : TRaveDateTimeField
    {
        protected internal override TRPDataType GetDataType() { return TRPDataType.dtTime; }

        /// <summary>
        /// Same order as the other date-time fields, applied to AsTime, with the "t" pattern as the
        /// final fallback.
        /// </summary>
        protected internal override string GetAsString()
        {
            string result;
            if (IsNull)
                result = NullText;
            else if (string.IsNullOrEmpty(DisplayFormat) == false)
                result = SysUtils.FormatDateTime(DisplayFormat, AsTime);
            else
            {
                result = base.GetAsString();
                if (string.IsNullOrEmpty(result))
                    result = SysUtils.FormatDateTime("t", AsTime);
            }
            return result;
        }

        /// <summary>
        /// A time field's full date-time is its time value alone, with date part zero.
        /// </summary>
        protected internal override TDateTime GetAsDateTime()
        {
            return AsTime;
        }

        protected internal override TDateTime GetAsDate()
        {
            return (TDateTime)0d;
        }

        /// <summary>
        /// The stored 8 bytes are returned as read, with no Frac applied. Only the NullText path
        /// strips the whole-day part.
        /// </summary>
        protected internal override TDateTime GetAsTime()
        {
            TDateTime result;
            int P = ((TRaveBaseDataView)Parent).ActiveDataRow().GetNativePtr(DataIndex);
            if (P > 0)
            {
                var j = new byte[8];
                Array.Copy(((TRaveBaseDataView)Parent).ActiveDataRow().DataPtr, P, j, 0, 8);
                result = TDateTime.FromBytes(j);
            }
            else
                result = (TDateTime)Elrevia.Delphi.Units.System.Frac((double)SysUtils.StrToDateTimeDef(NullText, (TDateTime)0d));
            return result;
        }

        public TRaveTimeField(System.ComponentModel.Component AOwner) : base(AOwner) { }
    }

    public partial class TRaveBlobField : TRaveDataField
    {
        protected internal override TRPDataType GetDataType() { return TRPDataType.dtBlob; }

        /// <summary>
        /// Decodes the stored bytes of a non-null blob with RpDefine.UnicodeEncoding.
        /// </summary>
        protected internal override string GetAsString()
        {
            string result;
            // P and S are filled by GetNativeData as the byte offset and the byte count of the
            // value in DataPtr.
            int P = 0, S = 0;

            if (IsNull)
                result = NullText;
            else
            {
                ((TRaveBaseDataView)Parent).ActiveDataRow().GetNativeData(DataIndex, ref P, ref S);
                result = Taldara.Rave.Units.RpDefine.UnicodeEncoding.GetString(((TRaveBaseDataView)Parent).ActiveDataRow().DataPtr, P, S);
            }
            return result;
        }

        public TRaveBlobField(System.ComponentModel.Component AOwner) : base(AOwner) { }
    }

    public partial class TRaveMemoField : TRaveBlobField
    {
        protected internal override TRPDataType GetDataType() { return TRPDataType.dtMemo; }

        /// <summary>
        /// Same as the blob field, but the bytes are decoded with RpDefine.TextEncoding.
        /// </summary>
        protected internal override string GetAsString()
        {
            string result;
            int P = 0, S = 0;
            if (IsNull)
                result = NullText;
            else
            {
                ((TRaveBaseDataView)Parent).ActiveDataRow().GetNativeData(DataIndex, ref P, ref S);
                result = Taldara.Rave.Units.RpDefine.TextEncoding.GetString(((TRaveBaseDataView)Parent).ActiveDataRow().DataPtr, P, S);
            }
            return result;
        }

        public TRaveMemoField(System.ComponentModel.Component AOwner) : base(AOwner) { }
    }

    public partial class TRaveGraphicField : TRaveBlobField
    {
        protected internal override TRPDataType GetDataType() { return TRPDataType.dtGraphic; }

        /// <summary>
        /// Uses the blob text decoding and shows the literal "(Graphic)" when that decodes to an
        /// empty string.
        /// </summary>
        protected internal override string GetAsString()
        {
            string result;
            if (IsNull)
                result = NullText;
            else
            {
                result = base.GetAsString();
                if (string.IsNullOrEmpty(result))
                    result = "(Graphic)";
            }
            return result;
        }

        public TRaveGraphicField(System.ComponentModel.Component AOwner) : base(AOwner) { }
    }

    public partial class TRaveInt64Field : TRaveFormattedField
    {
        protected internal override TRPDataType GetDataType() { return TRPDataType.dtInt64; }
        /// <summary>
        /// DisplayFormat is applied through FormatFloat after converting to double, so values above
        /// 2^53 can lose low digits before formatting. Without a format, inherited text is used,
        /// then the plain decimal ToString.
        /// </summary>
        protected internal override string GetAsString()
        {
            string result;
            if (IsNull)
                result = NullText;
            else if (string.IsNullOrEmpty(DisplayFormat) == false)
                result = SysUtils.FormatFloat(DisplayFormat, (double) AsInt64);
            else
            {
                result = base.GetAsString();
                if (string.IsNullOrEmpty(result))
                    result = AsInt64.ToString();
            }
            return result;
        }

        /// <summary>
        /// In C#'s default unchecked context the cast keeps only the low 32 bits, so 4294967297
        /// gives 1.
        /// </summary>
        protected internal override int GetAsInteger()
        {
            return (int) AsInt64;
        }

        /// <summary>
        /// Reads 8 bytes at the field offset with BitConverter, in machine byte order. Without a
        /// stored value, NullText is parsed with 0 as the default.
        /// </summary>
        protected internal override long GetAsInt64()
        {
            long result;
            int P = ((TRaveBaseDataView)Parent).ActiveDataRow().GetNativePtr(DataIndex);
            if (P > 0)
                result = BitConverter.ToInt64(((TRaveBaseDataView)Parent).ActiveDataRow().DataPtr, P);
            else
                result = SysUtils.StrToInt64Def(NullText, 0L);
            return result;
        }

        protected internal override double GetAsFloat()
        {
            return (double) AsInt64;
        }

        /// <summary>
        /// Converts the 64-bit value through the Currency type's explicit conversion from long.
        /// </summary>
        protected internal override Currency GetAsCurrency()
        {
            return (Currency) AsInt64;
        }

        public TRaveInt64Field(System.ComponentModel.Component AOwner) : base(AOwner) { }
    }

    public abstract partial class TRaveDataField : TRaveComponent
    {
        /// <summary>
        /// The default text is whatever the active row formats for this column. Typed subclasses
        /// fall back to it before their own formatting.
        /// </summary>
        protected internal virtual string GetAsString() { return ((TRaveBaseDataView)Parent).ActiveDataRow().GetFormattedStr(DataIndex); }

        /// <summary>
        /// Any nonzero integer is true. Text that does not parse as an integer gives 0 and
        /// therefore false.
        /// </summary>
        protected internal virtual bool GetAsBoolean() { return AsInteger != 0; }

        /// <summary>
        /// The numeric base getters parse AsString and return 0 when parsing fails. Because
        /// AsString is virtual, a subclass's DisplayFormat affects what is parsed.
        /// </summary>
        protected internal virtual int GetAsInteger()
        {
            return SysUtils.StrToIntDef(AsString, 0);
        }

        protected internal virtual long GetAsInt64()
        {
            return SysUtils.StrToInt64Def(AsString, 0L);
        }

        protected internal virtual double GetAsFloat()
        {
            return SysUtils.StrToFloatDef(AsString, 0d);
        }

        /// <summary>
        /// Only EConvertError is turned into 0. Any other exception from StrToCurr passes through.
        /// </summary>
        protected internal virtual Currency GetAsCurrency()
        {
            Currency result;
            try
            {
                result = SysUtils.StrToCurr(AsString);
            }
            catch (EConvertError)
            {
                result = (Currency)0d;
            }
            return result;
        }

        /// <summary>
        /// The date and time getters below follow the same rule: parse AsString and return 0 on
        /// EConvertError.
        /// </summary>
        protected internal virtual TDateTime GetAsDateTime()
        {
            TDateTime result;
            try
            {
                result = SysUtils.StrToDateTime(AsString);
            }
            catch (EConvertError)
            {
                result = (TDateTime)0d;
            }
            return result;
        }

        protected internal virtual TDateTime GetAsDate()
        {
            TDateTime result;
            try
            {
                result = SysUtils.StrToDate(AsString);
            }
            catch (EConvertError)
            {
                result = (TDateTime)0d;
            }
            return result;
        }

        protected internal virtual TDateTime GetAsTime()
        {
            TDateTime result;
            try
            {
                result = SysUtils.StrToTime(AsString);
            }
            catch (EConvertError)
            {
                result = (TDateTime)0d;
            }
            return result;
        }

        /// <summary>
        /// Returns null when no value is stored or when the type is not string, blob, memo or
        /// graphic.
        /// </summary>
        protected internal virtual byte[] GetAsBlob()
        {
            byte[] result = null;
            int P = ((TRaveBaseDataView)Parent).ActiveDataRow().GetNativePtr(DataIndex);
            if(P > 0)
                switch(DataType)
                {
                    case TRPDataType.dtString:
                    case TRPDataType.dtBlob:
                    case TRPDataType.dtMemo:
                    case TRPDataType.dtGraphic:
                        {
                            // The stored value starts with a 4-byte length prefix; the payload
                            // follows it, which is why P moves forward 4.
                            var i = BitConverter.ToInt32(((TRaveBaseDataView)Parent).ActiveDataRow().DataPtr, P);
                            P += 4;
                            result = new byte[i < 0 ? 0 : i];
                            Array.Copy(((TRaveBaseDataView)Parent).ActiveDataRow().DataPtr, P, result, 0, i);
                        }
                        break;
                }
            return result;
        }

        /// <summary>
        /// Fixed-width types report their stored byte size. All other types ask the row for the
        /// value's size; the offset D it also returns is discarded.
        /// </summary>
        protected internal int GetDataSize()
        {
            int result = 0, D = 0;
            switch(DataType)
            {
                case TRPDataType.dtInteger: result = 4; break;
                case TRPDataType.dtInt64: result = 8; break;
                case TRPDataType.dtBoolean: result = 1; break;
                case TRPDataType.dtFloat: result = 10; break;
                case TRPDataType.dtCurrency: case TRPDataType.dtBCD: result = 8; break;
                case TRPDataType.dtDate: result = 8; break;
                case TRPDataType.dtTime: result = 8; break;
                case TRPDataType.dtDateTime: result = 8; break;
                default: ((TRaveBaseDataView)Parent).ActiveDataRow().GetNativeData(DataIndex, ref D, ref result); break;
            }
            return result;
        }

        /// <summary>
        /// A field is null when the parent view is Empty or when the active row has no stored
        /// offset for it.
        /// </summary>
        protected internal bool GetIsNull() { return !((TRaveBaseDataView)Parent).Empty && ((TRaveBaseDataView)Parent).ActiveDataRow().GetNativePtr(DataIndex) > 0 ? false : true; }

        /// <summary>
        /// Does nothing when the name is unchanged, with null and "" treated as equal.
        /// </summary>
        protected internal void SetFieldName(string Value)
        {
            if((Value ?? "") != (FFieldName ?? ""))
            {
                // FullName follows the field name only while it still equals the old name with
                // join characters stripped. A FullName the user has edited is left as is.
                if((FullName ?? "") == (Taldara.Rave.Units.RvUtil.StripJoinChars(FFieldName) ?? ""))
                    FullName = Taldara.Rave.Units.RvUtil.StripJoinChars(Value);
                // The stored name always has AddJoinChars applied, while FullName holds the
                // stripped form.
                FFieldName = Taldara.Rave.Units.RvUtil.AddJoinChars(Value);
            }
        }

        /// <summary>
        /// Sets FSize to 10, matching the DefaultValue(10) declared on Size.
        /// </summary>
        public TRaveDataField(System.ComponentModel.Component AOwner) : base(AOwner) { FSize = 10; }

        /// <summary>
        /// Disposed_ guards against repeated calls, so base.Dispose runs only once.
        /// </summary>
        public override void Dispose()
        {
            if (!Disposed_)
            {
                base.Dispose();
                Disposed_ = true;
            }
        }

        #region "properties"

        /// <summary>
        /// The type code comes from each subclass's GetDataType override, and GetAsBlob and
        /// GetDataSize switch on it.
        /// </summary>
        [System.ComponentModel.Browsable(false)] 
        public TRPDataType DataType { get { return GetDataType(); } }

        /// <summary>
        /// DataIndex is the column index passed to every row lookup in this file.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public int DataIndex { get { return FDataIndex; } set { FDataIndex = value; } }

        /// <summary>
        /// The runtime accessors below are hidden from the designer, and each calls its virtual
        /// getter on every read. No value is cached.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string AsString { get { return GetAsString(); } }

        [System.ComponentModel.Browsable(false)]
        public bool AsBoolean { get { return GetAsBoolean(); } }

        [System.ComponentModel.Browsable(false)]
        public int AsInteger { get { return GetAsInteger(); } }

        [System.ComponentModel.Browsable(false)]
        public long AsInt64 { get { return GetAsInt64(); } }

        [System.ComponentModel.Browsable(false)] 
        public double AsFloat { get { return GetAsFloat(); } }

        [System.ComponentModel.Browsable(false)]
        public Currency AsCurrency { get { return GetAsCurrency(); } }

        [System.ComponentModel.Browsable(false)]
        public TDateTime AsDateTime { get { return GetAsDateTime(); } }

        [System.ComponentModel.Browsable(false)]
        public TDateTime AsDate { get { return GetAsDate(); } }

        [System.ComponentModel.Browsable(false)]
        public TDateTime AsTime { get { return GetAsTime(); } }

        [System.ComponentModel.Browsable(false)]
        public byte[] AsBlob { get { return GetAsBlob(); } }

        [System.ComponentModel.Browsable(false)]
        public int DataSize { get { return GetDataSize(); } }

        [System.ComponentModel.Browsable(false)]
        public bool IsNull { get { return GetIsNull(); } }

        [System.ComponentModel.DefaultValue((short)0)] 
        [System.ComponentModel.Browsable(true)]
        public bool Calculated { get { return FCalculated; } set { FCalculated = value; } }

        [System.ComponentModel.Browsable(true)]
        public string Description { get { return FDescription; } set { FDescription = value; } }

        /// <summary>
        /// Assigning a name goes through SetFieldName, which may also update FullName.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public string FieldName { get { return FFieldName; } set { SetFieldName(value); } }

        [System.ComponentModel.Browsable(true)]
        public string FullName { get { return FFullName; } set { FFullName = value; } }
        
        [System.ComponentModel.Browsable(true)]
        public string NullText { get { return FNullText; } set { FNullText = value; } }

        [System.ComponentModel.DefaultValue(10)] 
        [System.ComponentModel.Browsable(true)]
        public int Size { get { return FSize; } set { FSize = value; } }

        #endregion
    }
}
