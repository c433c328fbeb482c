/*
 * Runs a client dataset's lifecycle against a native cursor (DSCursor) and base (DSBase), passing
 * each status code through Check. Opening loads data from a saved packet, a file or a provider
 * fetch. Navigation, insert, post, delete and close are forwarded to cursor calls. Optional
 * parameters go through unmanaged memory as a packed type-and-length word plus a value buffer.
 * Locate builds a text filter expression that the cursor evaluates, and InternalClose clears the
 * callbacks and cursors that opening set up.
 */
using Elrevia.Delphi;
using Elrevia.Vcl.Units;
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;


#nullable disable
namespace Elrevia.Vcl;

public partial class TCustomClientDataSet : TDataSet
{
  /// <summary>
  /// Reads a field's value from the new-value or current-value record buffer and leaves other
  /// states to the base class. When FNewValueBuffer is unset, the active buffer is borrowed for
  /// this one read and reset to zero in a finally block, so a throwing read leaves no pointer
  /// behind.
  /// </summary>
  [return: Variant]
  protected internal override object GetStateFieldValue(TDataSetState State, TField Field)
  {
    FieldState fieldState = new FieldState();
    fieldState.Field = Field;
    fieldState.State = State;
    if (fieldState.State == TDataSetState.dsNewValue)
    {
      if (this.FNewValueBuffer == IntPtr.Zero)
      {
        this.FNewValueBuffer = this.ActiveBuffer();
        try
        {
          return ReadFieldValue(ref fieldState, this, this.FNewValueBuffer);
        }
        finally
        {
          this.FNewValueBuffer = IntPtr.Zero;
        }
      }
      else
        return ReadFieldValue(ref fieldState, this, this.FNewValueBuffer);
    }
    else
      return fieldState.State == TDataSetState.dsCurValue ? ReadFieldValue(ref fieldState, this, this.FCurValueBuffer) : base.GetStateFieldValue(fieldState.State, fieldState.Field);
  }

  /// <summary>
  /// Clears the flags and field count, then has the cursor initialize the record data. The buffer
  /// is passed by ref, so the caller's array element is updated, as ResetCursorRange expects.
  /// </summary>
  protected internal void InitKeyBuffer(ref TCDSKeyBuffer Buffer)
  {
    Buffer.Modified = false;
    Buffer.Exclusive = false;
    Buffer.FieldCount = 0;
    this.Check(this.DSCursor.InitRecord(Buffer.Data));
  }

  /// <summary>
  /// After base initialization, writes a record-info block at offset FRecInfoOfs inside the buffer.
  /// It marks the record as bfInserted with record number -1 and sets Attribute to 4.
  /// </summary>
  protected internal override void InitRecord(IntPtr Buffer)
  {
    base.InitRecord(Buffer);
    TCDSRecInfo structure;
    structure.BookmarkFlag = TBookmarkFlag.bfInserted;
    structure.RecordNumber = -1;
    structure.Attribute = (byte) 4;
    // The false argument tells StructureToPtr not to release any old contents at that address
    // first.
    Marshal.StructureToPtr((object) structure, (IntPtr) (Buffer.ToInt64() + this.FRecInfoOfs), false);
  }

  /// <summary>
  /// With Append the cursor first moves to EOF, so the insert lands after the last record;
  /// otherwise the cursor is not moved before inserting.
  /// </summary>
  protected internal override void InternalAddRecord(IntPtr Buffer, bool Append)
  {
    if (Append)
      this.DSCursor.MoveToEOF();
    this.Check(this.DSCursor.InsertRecord(Buffer));
  }

  /// <summary>
  /// Blobs are released only when the dataset has blob fields; with none, cancel does nothing here.
  /// </summary>
  protected internal override void InternalCancel()
  {
    if (this.BlobFieldCount <= 0)
      return;
    this.DSBase.ReleaseBlobs(0U);
  }

  /// <summary>
  /// Tears down in order: filters, key buffers, calculated-field hooks (clones drop only the
  /// callback), field bindings, default fields and aggregates, then the index sizes.
  /// </summary>
  protected internal override void InternalClose()
  {
    if (this.Filtered)
      this.DeactivateFilters();
    this.FreeKeyBuffers();
    if (this.IsClone)
      this.SetCalcFieldsCallback(false);
    else
      this.SetupInternalCalcFields(false);
    this.BindFields(false);
    if (this.DefaultFields)
      this.DestroyFields();
    this.CloseAggs();
    this.FIndexFieldCount = 0;
    this.FKeySize = (ushort) 0;
    // The callback is unregistered on the cursor before its delegate reference is dropped, so the
    // native side is no longer holding the callback when it goes.
    if (this.DSCursor != null && this.FNotifyCallback)
    {
      this.Check(this.DSCursor.SetNotifyCallBack(0U, (pfCHANGECallBack) null));
      this.FNotifyCallbackDelegate = null;
      this.FNotifyCallback = false;
    }
    this.FReconcileCallbackDelegate = null;
    // Dropping DSCursor makes IsCursorOpen report false from here on.
    this.DSCursor = (IDSCursor) null;
    this.FFindCursor = (IDSCursor) null;
  }

  /// <summary>
  /// A delete raises SNoDeletesAllowed before the cursor is touched if doDisableDeletes is in the
  /// options. Aggregates are updated with false after a successful delete.
  /// </summary>
  protected internal override void InternalDelete()
  {
    if ((long) (this.FDSOptions & TDataSetOptions.doDisableDeletes) != 0L)
      Db.DatabaseError(Elrevia.Delphi.Units.System.LoadResString(typeof (MidConst), "Elrevia.Vcl.MidConst:SNoDeletesAllowed"), (Component) this);
    this.Check(this.DSCursor.DeleteRecord());
    if (!this.AggregatesActive)
      return;
    this.DoAggUpdates(false);
  }

  /// <summary>
  /// Only checks the option; when edits are allowed there is nothing to prepare.
  /// </summary>
  protected internal override void InternalEdit()
  {
    if ((long) (this.FDSOptions & TDataSetOptions.doDisableEdits) == 0L)
      return;
    Db.DatabaseError(Elrevia.Delphi.Units.System.LoadResString(typeof (MidConst), "Elrevia.Vcl.MidConst:SNoEditsAllowed"), (Component) this);
  }

  protected internal override void InternalFirst() => this.Check(this.DSCursor.MoveToBOF());

  /// <summary>
  /// Looks up a named optional parameter for FieldNo and converts its native value to a variant.
  /// Returns Unassigned when the lookup returns nonzero or the type code has no case below.
  /// </summary>
  [return: Variant]
  protected internal object InternalGetOptionalParam(string ParamName, int FieldNo = 0)
  {
    uint dataType = 0;
    uint size = 0;
    IntPtr ptr = IntPtr.Zero;
    if (this.DSBase == null)
      this.CheckActive();
    // The name is passed as a zero-terminated byte buffer.
    byte[] bytes = Elrevia.Delphi.Units.System.BytesOf(ParamName + "\0");
    object Unassigned = Variants.Unassigned();
    IntPtr num1 = Marshal.AllocHGlobal(bytes != null ? bytes.Length : 0);
    // The original pointer is kept apart because num1 goes to GetOptParameter by ref; freeing uses
    // the address that was allocated.
    IntPtr allocated = num1;
    try
    {
      Marshal.Copy(bytes, 0, num1, bytes != null ? bytes.Length : 0);
      if (this.DSBase.GetOptParameter(0U, (uint) FieldNo, ref num1, ref dataType, ref size, ref ptr) != 0)
        return Unassigned;
    }
    finally
    {
      Marshal.FreeHGlobal(allocated);
    }
    // Masks dataType and shifts it right by 16 to get the type code the switch tests.
    dataType = (dataType & 4128768U) >> 16;
    // Treats the value as a length-prefixed byte array: the first 4 bytes are skipped and the rest
    // copied. For example, size 10 gives a 6-byte array, matching the array layout that
    // InternalSetOptionalParam writes.
    if (dataType == 11U || dataType >= 1U && dataType < 3U && size > 4U)
    {
      int length = (int) (size - 4U);
      byte[] numArray = new byte[length < 0 ? 0 : length];
      Marshal.Copy((IntPtr) (ptr.ToInt64() + 4), numArray, 0, (int) (size - 4U));
      return (object) VariantHelper.op_Implicit(numArray);
    }
    switch (dataType)
    {
      case 1:
      case 2:
        // Sizes other than 1, 2 or 4 leave the result Unassigned.
        switch (size)
        {
          case 1:
            Unassigned = (object) VariantHelper.op_Implicit(Marshal.ReadByte(ptr));
            break;
          case 2:
            Unassigned = (object) VariantHelper.op_Implicit(Marshal.ReadInt16(ptr));
            break;
          case 4:
            Unassigned = (object) VariantHelper.op_Implicit(Marshal.ReadInt32(ptr));
            break;
        }
        break;
      case 3:
        // Any nonzero 16-bit value becomes true.
        Unassigned = (object) VariantHelper.op_Implicit(Marshal.ReadInt16(ptr) != (short) 0);
        break;
      case 4:
        Unassigned = (object) VariantHelper.op_Implicit(BitConverter.Int64BitsToDouble(Marshal.ReadInt64(ptr)));
        break;
      case 5:
        // The 64-bit value is an OLE currency, scaled by 10000, that FromOACurrency converts to
        // decimal.
        Unassigned = (object) VariantHelper.op_Implicit(decimal.FromOACurrency(Marshal.ReadInt64(ptr)));
        break;
      case 6:
        // Date-only value: a day count with the time part set to zero.
        TTimeStamp timeStamp1 = new TTimeStamp();
        timeStamp1.Time = 0;
        timeStamp1.Date = Marshal.ReadInt32(ptr);
        TTimeStamp timeStamp2 = timeStamp1;
        Unassigned = (object) VariantHelper.op_Implicit(SysUtils.TimeStampToDateTime(timeStamp2));
        break;
      case 7:
        // Time-only value: read from the buffer, with the date part fixed to the constant 693594.
        TTimeStamp timeStamp3 = new TTimeStamp();
        timeStamp3.Time = Marshal.ReadInt32(ptr);
        timeStamp3.Date = 693594;
        TTimeStamp timeStamp4 = timeStamp3;
        Unassigned = (object) VariantHelper.op_Implicit(SysUtils.TimeStampToDateTime(timeStamp4));
        break;
      case 8:
        // The double is truncated to an integer before MSecsToTimeStamp converts it.
        TTimeStamp timeStamp5 = SysUtils.MSecsToTimeStamp((long) System.Math.Truncate(BitConverter.Int64BitsToDouble(Marshal.ReadInt64(ptr))));
        Unassigned = (object) VariantHelper.op_Implicit(SysUtils.TimeStampToDateTime(timeStamp5));
        break;
      case 9:
        // Reads size - 1 characters, dropping the trailing zero that the setter appends.
        Unassigned = (object) VariantHelper.op_Implicit(Marshal.PtrToStringAnsi(ptr, (int) (size - 1U)));
        break;
      case 17:
        Unassigned = SqlTimSt.VarSQLTimeStampCreate((TSQLTimeStamp) Marshal.PtrToStructure(ptr, typeof (TSQLTimeStamp)));
        break;
      default:
        Unassigned = Variants.Unassigned();
        break;
    }
    return Unassigned;
  }

  /// <summary>
  /// Stores a variant as a named optional parameter. The value is converted into an unmanaged
  /// buffer plus a type code, any existing parameter with that name is dropped, and the new one is
  /// added. Unaccepted variant types raise SInvalidOptParamType.
  /// </summary>
  protected internal void InternalSetOptionalParam(
    string ParamName,
    [Variant] object Value,
    bool IncludeInDelta = false,
    int FieldNo = 0)
  {
    uint out_Size1 = 0;
    uint out_Size2 = 0;
    IntPtr ptr1 = IntPtr.Zero;
    TSQLTimeStamp TimeStamp = new TSQLTimeStamp();
    if (this.FDSBase == null)
      this.CheckActive();
    // Accepts an array whose element type is 17, or a scalar whose VarType is below 64 with its
    // bit set in the mask constant.
    if (Variants.VarIsArray(Value) && Variants.VarArrayElementsType(Value) == 17 || (uint) Variants.VarType(Value) < 64U && (10373436UL & 1UL << Variants.VarType(Value)) != 0UL)
    {
      // The array flag and other high bits are masked off with 4095 before the type and length are
      // looked up.
      uint num2 = (uint) DBClient.ParamTypeFromVarType(Variants.VarType(Value) & 4095);
      uint num3 = (uint) DBClient.ParamLenFromVarType(Variants.VarType(Value) & 4095);
      IntPtr ptr2 = IntPtr.Zero;
      try
      {
        // Array layout is a 4-byte byte count followed by the bytes. For example, 3 bytes give a
        // 7-byte buffer and num3 becomes 7. For an empty array num5 is -1, so the loop is skipped
        // and only the prefix is written.
        if (Variants.VarIsArray(Value))
        {
          num2 = 11U;
          byte[] arrayBytes = VariantHelper.op_Implicit(Value);
          num3 = (uint) (arrayBytes != null ? arrayBytes.Length : 0);
          ptr2 = Marshal.AllocHGlobal((int) (num3 + 4U));
          Marshal.WriteInt32(ptr2, (int) num3);
          int num4 = 0;
          int num5 = (int) (num3 - 1U);
          int index = num4;
          if (num5 >= index)
          {
            int num6 = num5 + 1;
            do
            {
              Marshal.WriteByte(ptr2, 4 + index, VariantHelper.op_Implicit(Value)[index]);
              ++index;
            }
            while (index != num6);
          }
          num3 = num3 + 4U;
        }
        else if (Variants.VarType(Value) != 8)
        {
          // Other non-string scalars are written into num3 bytes; a failed write raises
          // SInvalidOptParamType.
          ptr2 = Marshal.AllocHGlobal((int) num3);
          if (!DBClient.WriteVariantToPointer(Value, Variants.VarType(Value), ptr2))
            Db.DatabaseError(Elrevia.Delphi.Units.System.LoadResString(typeof (MidConst), "Elrevia.Vcl.MidConst:SInvalidOptParamType"), (Component) this);
        }
        else if (TSQLTimeStamp.TryParse(VariantHelper.op_Implicit(Value), ref TimeStamp))
        {
          // A string that parses as an SQL timestamp is stored as that structure with type code
          // 17.
          num2 = 17U;
          num3 = (uint) Marshal.SizeOf(typeof (TSQLTimeStamp));
          ptr2 = Marshal.AllocHGlobal((int) num3);
          Marshal.StructureToPtr((object) TimeStamp, ptr2, false);
        }
        else
        {
          // Any other string is stored as its bytes plus a zero terminator, so "abc" takes 4
          // bytes.
          byte[] numArray = Elrevia.Delphi.Units.System.BytesOf(VariantHelper.op_Implicit(Value));
          num3 = (uint) ((numArray != null ? numArray.Length : 0) + 1);
          byte[] data = new byte[(int) num3];
          if (numArray != null)
            Array.Copy((Array) numArray, (Array) data, numArray.Length);
          ptr2 = Marshal.AllocHGlobal((int) num3);
          Marshal.Copy(data, 0, ptr2, (int) num3);
        }
        // Packs the type code above bit 16 and the length below it, so type 11 with length 7 gives
        // 0x000B0007. IncludeInDelta also sets the top bit.
        uint Size = num2 << 16 | num3;
        if (IncludeInDelta)
          Size |= 2147483648U /*0x80000000*/;
        byte[] bytes = Elrevia.Delphi.Units.System.BytesOf(ParamName + "\0");
        // Allocated with AllocCoTaskMem and freed with the matching FreeCoTaskMem below.
        IntPtr ptr3 = Marshal.AllocCoTaskMem(bytes != null ? bytes.Length : 0);
        try
        {
          byte[] source = bytes;
          int startIndex = 0;
          IntPtr destination = ptr3;
          int length = bytes != null ? bytes.Length : 0;
          Marshal.Copy(source, startIndex, destination, length);
          if (this.DSBase.GetOptParameter(0U, (uint) FieldNo, ref ptr3, ref out_Size2, ref out_Size1, ref ptr1) == 0)
          {
            // The name is copied into ptr3 again before the drop, because the lookup received ptr3
            // by ref.
            byte[] bytes1 = bytes;
            int startIndex1 = 0;
            IntPtr destination1 = ptr3;
            int length1 = bytes != null ? bytes.Length : 0;
            Marshal.Copy(bytes1, startIndex1, destination1, length1);
            // Dropping before adding keeps a single parameter under this name.
            this.Check(this.DSBase.DropOptParameter((uint) FieldNo, ptr3));
          }
          this.Check(this.DSBase.AddOptParameter((uint) FieldNo, ptr3, Size, num3, ptr2));
        }
        finally
        {
          Marshal.FreeCoTaskMem(ptr3);
        }
      }
      finally
      {
        // ptr2 stays zero if allocation never happened, so only a real allocation is freed.
        if (ptr2 != IntPtr.Zero)
          Marshal.FreeHGlobal(ptr2);
      }
    }
    else
      Db.DatabaseError(Elrevia.Delphi.Units.System.LoadResString(typeof (MidConst), "Elrevia.Vcl.MidConst:SInvalidOptParamType"), (Component) this);
  }

  protected internal override void InternalGotoBookmark(IntPtr Bookmark) => this.Check(this.DSCursor.MoveToBookMark(Bookmark));

  /// <summary>
  /// Sets dspropCOMPRESSARRAYS, reads the field count from the props, and copies the native field
  /// descriptors into a managed array. It then rebuilds FieldDefs from them.
  /// </summary>
  protected internal override void InternalInitFieldDefs()
  {
    DSProps structValue = new DSProps();
    structValue.__Initialize__();
    this.DSBase.SetProp(DSProp.dspropCOMPRESSARRAYS, 1U);
    this.Check(this.DSBase.GetProps(ref structValue));
    // A negative count yields an empty managed array.
    DSFLDDesc[] fieldDescsArray = new DSFLDDesc[structValue.iFields < 0 ? 0 : structValue.iFields];
    IntPtr num = Marshal.AllocHGlobal(structValue.iFields * Marshal.SizeOf(typeof (DSFLDDesc)));
    try
    {
      this.Check(this.DSBase.GetFieldDescs(num));
      fieldDescsArray = WinUtils.NativeBufToArray(num, (Array) fieldDescsArray) as DSFLDDesc[];
    }
    finally
    {
      Marshal.FreeHGlobal(num);
    }
    ((TCollection) this.FieldDefs).Clear();
    int index1 = 0;
    int placeInLocList = 1;
    // AddFieldDesc advances index1 through its ref parameter, and the loop depends on that to end.
    while (index1 < structValue.iFields)
      this.AddFieldDesc(fieldDescsArray, ref index1, ref placeInLocList, this.FieldDefs);
  }

  protected internal override void InternalInitRecord(IntPtr Buffer) => this.Check(this.DSCursor.InitRecord(Buffer));

  protected internal override void InternalInsert()
  {
    // Sets the cursor's crack property to 0 and marks the cursor position as changed, ready for
    // the insert.
    this.DSCursor.SetProp(CURProp.curpropSETCRACK, 0U);
    this.CursorPosChanged();
  }

  protected internal override void InternalLast()
  {
    // CheckProviderEOF runs before the cursor moves to EOF.
    this.CheckProviderEOF();
    this.Check(this.DSCursor.MoveToEOF());
  }

  /// <summary>
  /// Refuses to refresh while changes are pending. A linked detail dataset (master fields plus a
  /// dataset field or limited packets) is just reset and, with FetchOnDemand, its detail records
  /// are checked. Otherwise the data is refetched and the current position restored.
  /// </summary>
  protected internal override void InternalRefresh()
  {
    this.CheckBrowseMode();
    if (this.ChangeCount > 0)
      Db.DatabaseError(Elrevia.Delphi.Units.System.LoadResString(typeof (MidConst), "Elrevia.Vcl.MidConst:SRefreshError"), (Component) this);
    uint Info = 0;
    if (this.FMasterLink.Active && ((TList) this.FMasterLink.Fields).Count > 0 && (this.DataSetField != null || this.PacketRecords != -1))
    {
      this.DSBase.Reset();
      if (this.FetchOnDemand)
        this.CheckDetailRecords();
    }
    else
    {
      // The sequence number is saved so MoveToSeqNo can return to the same position after
      // reloading.
      this.DSCursor.GetSequenceNumber(ref Info);
      int RecsOut1;
      if (!this.ProviderEOF)
      {
        // A 4-byte buffer receives the integer property value.
        IntPtr num = Marshal.AllocHGlobal(4);
        try
        {
          this.DSBase.GetProp(DSProp.dspropRECORDSINDS, num);
          RecsOut1 = Marshal.ReadInt32(num);
        }
        finally
        {
          Marshal.FreeHGlobal(num);
        }
      }
      else
        RecsOut1 = -1;
      TDataPacketWrapper dataPacketWrapper = new TDataPacketWrapper();
      int RecsOut2;
      dataPacketWrapper.FPacket = this.DoGetRecords(RecsOut1, out RecsOut2, (byte) TGetRecordOptions.grReset, "", (object) OleVariantHelper.op_Implicit((object) Variants.Unassigned()));
      // A count that differs from the request marks the provider as exhausted; for example, asking
      // for 50 and getting 30 sets ProviderEOF.
      this.ProviderEOF = RecsOut2 != RecsOut1;
      this.DSBase.Reset();
      this.DSBase.SetProp(DSProp.dspropDSISPARTIAL, 0U);
      // LongBool -1 passes true and 0 passes false.
      this.Check(this.DSBase.AppendData(dataPacketWrapper.FPacket, (LongBool) (this.ProviderEOF ? -1 : 0)));
      this.DSCursor.MoveToSeqNo(Info);
    }
  }

  /// <summary>
  /// After the base post, an edit modifies the current cursor record and any other state inserts
  /// one. Aggregates are told whether the change was an edit.
  /// </summary>
  protected internal override void InternalPost()
  {
    base.InternalPost();
    if (this.State == TDataSetState.dsEdit)
      this.Check(this.DSCursor.ModifyRecord(this.ActiveBuffer()));
    else
      this.Check(this.DSCursor.InsertRecord(this.ActiveBuffer()));
    if (!this.AggregatesActive)
      return;
    this.DoAggUpdates(this.State == TDataSetState.dsEdit);
  }

  /// <summary>
  /// The bookmark lives at offset FBookmarkOfs inside the record buffer.
  /// </summary>
  protected internal override void InternalSetToRecord(IntPtr Buffer) => this.InternalGotoBookmark(Buffer + this.FBookmarkOfs);

  protected internal override bool IsCursorOpen() => this.DSCursor != null;

  /// <summary>
  /// After streaming in, opens only if the dataset was stored as active and a saved packet with a
  /// non-zero pointer was read.
  /// </summary>
  protected internal override void Loaded()
  {
    base.Loaded();
    if (!this.Active || this.FSavedPacket == null || !(this.FSavedPacket.FPacket != IntPtr.Zero))
      return;
    this.Open();
  }

  /// <summary>
  /// Builds a filter expression from the key fields and values, has the cursor search from BOF with
  /// it, and on a hit reads the record into TempBuffer. For example, Name "Smi" with loPartialKey
  /// gives [Name]='Smi*', and two fields join as [Id]=5 and [Name]='x'.
  /// </summary>
  protected internal bool LocateRecord(
    string KeyFields,
    [Variant] object KeyValues,
    TLocateOptions Options,
    bool SyncCursor)
  {
    this.CheckBrowseMode();
    this.UpdateCursorPos();
    this.CursorPosChanged();
    this.CheckProviderEOF();
    TObjectList Fields = new TObjectList(false);
    ushort FilterNum;
    string str2 = null;
    try
    {
      this.GetFieldList((TList) Fields, KeyFields);
      string str1 = "";
      for (int index1 = 0; index1 <= ((TList) Fields).Count - 1; ++index1)
      {
        // A single field with a non-array value uses the value directly; otherwise the value is
        // indexed by field position.
        object obj = ((TList) Fields).Count != 1 || Variants.VarIsArray(KeyValues) ? VariantHelper.get_Items(KeyValues, new int[1]{ index1 }) : KeyValues;
        switch ((((TList) Fields)[index1] as TField).DataType)
        {
          case TFieldType.ftString:
          case TFieldType.ftFixedChar:
          case TFieldType.ftWideString:
          case TFieldType.ftGuid:
            // The trailing asterisk is added only for the last key field and only for string-like
            // types.
            if (index1 == ((TList) Fields).Count - 1 && (Options & TLocateOptions.loPartialKey) != 0)
            {
              string str3 = Variants.VarToStr(obj) + "*";
              str2 = SysUtils.QuotedStr(str3, '\'');
              break;
            }
            string str4 = Variants.VarToStr(obj);
            str2 = SysUtils.QuotedStr(str4, '\'');
            break;
          case TFieldType.ftSmallint:
          case TFieldType.ftInteger:
          case TFieldType.ftWord:
          case TFieldType.ftBoolean:
          case TFieldType.ftFloat:
          case TFieldType.ftCurrency:
          case TFieldType.ftBCD:
          case TFieldType.ftAutoInc:
          case TFieldType.ftLargeint:
          case TFieldType.ftFMTBcd:
            str2 = Variants.VarToStr(obj);
            break;
          case TFieldType.ftDate:
          case TFieldType.ftTime:
          case TFieldType.ftDateTime:
          case TFieldType.ftTimeStamp:
            // Date and time values are quoted text, like strings but without escaping through
            // QuotedStr.
            str2 = SysUtils.Format("'%s'", new object[1]
            {
              (object) Variants.VarToStr(obj)
            });
            break;
          default:
            // Any other field type raises SBadFieldType naming the field.
            Db.DatabaseErrorFmt(Elrevia.Delphi.Units.System.LoadResString(typeof (DBConsts), "Elrevia.Vcl.DBConsts:SBadFieldType"), new object[1]
            {
              (object) (((TList) Fields)[index1] as TField).FieldName
            }, (Component) null);
            break;
        }
        if (str1 != "")
          str1 += " and ";
        // A null key value produces an IS NULL test, whatever str2 holds.
        if (Variants.VarIsNull(obj))
        {
          string str5 = str1;
          string index2 = "[%s] IS NULL";
          object[] objArray = new object[1];
          int index3 = 0;
          TField tfield = ((TList) Fields)[index1] as TField;
          objArray[index3] = (object) tfield.FieldName;
          string format = SysUtils.Format(index2, objArray);
          str1 = str5 + format;
        }
        else
        {
          string str6 = str1;
          string index4 = "[%s]=%s";
          object[] objArray = new object[2];
          int index5 = 0;
          TField tfield = ((TList) Fields)[index1] as TField;
          objArray[index5] = (object) tfield.FieldName;
          int index6 = 1;
          string str7 = str2;
          objArray[index6] = (object) str7;
          string format = SysUtils.Format(index4, objArray);
          str1 = str6 + format;
        }
      }
      TFilterOptions Options1 = (TFilterOptions) 0;
      if ((Options & TLocateOptions.loCaseInsensitive) != 0)
        Options1 = TFilterOptions.foCaseInsensitive;
      // Without loPartialKey, foNoPartialCompare is added so partial comparison is off.
      if ((Options & TLocateOptions.loPartialKey) == (TLocateOptions) 0)
        Options1 |= TFilterOptions.foNoPartialCompare;
      TExprParser parser = new TExprParser((TDataSet) this, str1, Options1, (TParserOptions) 0, "", (TBits) null, DSIntf.FieldTypeMap);
      try
      {
        this.DSCursor.MoveToBOF();
        // The compiled filter is copied to unmanaged memory for the cursor call and freed right
        // after.
        IntPtr num = Marshal.AllocHGlobal(parser.DataSize);
        try
        {
          Marshal.Copy(parser.FilterData, 0, num, parser.DataSize);
          FilterNum = this.DSCursor.LocateWithFilter(num, (uint) parser.DataSize);
        }
        finally
        {
          Marshal.FreeHGlobal(num);
        }
        // A zero result means a match, and the matched record is read into TempBuffer.
        if ((int) FilterNum == 0)
          this.DSCursor.GetCurrentRecord(this.TempBuffer());
      }
      finally
      {
        parser.Free();
      }
    }
    finally
    {
      ((TList) Fields).Free();
    }
    return (int) FilterNum == 0;
  }

  /// <summary>
  /// Sets ProviderEOF to true and SavePacketOnClose to false first. A file named by FileName is
  /// loaded into the saved packet unless a file open is already in progress. A nested dataset takes
  /// its base from the parent's embedded dataset; otherwise a new base is filled from the saved
  /// packet or a provider fetch.
  /// </summary>
  protected internal override void OpenCursor(bool InfoQuery)
  {
    this.FProviderEOF = true;
    this.FSavePacketOnClose = false;
    CheckCircularDataLink(this);
    if (!this.FOpeningFile && !string.IsNullOrEmpty(this.FileName) && File.Exists(this.FileName))
    {
      // The file stream is opened with mode flag 32.
      TFileStream tfileStream = new TFileStream(this.FileName, (ushort) 32 /*0x20*/);
      try
      {
        this.ReadDataPacket((TStream) tfileStream, false);
      }
      finally
      {
        ((TStream) tfileStream).Free();
      }
    }
    if (this.DataSetField != null)
    {
      this.FParentDataSet = (TCustomClientDataSet) this.DataSetField.DataSet;
      this.OpenParentDataSet((TDataSet) this.FParentDataSet);
      // A wrapper is created only when none exists, and GetEmbeddedDS fills its inner FDSBase.
      if (this.FDSBase == null)
        this.FDSBase = new TDSBaseWrapper();
      this.Check(this.FParentDataSet.DSBase.GetEmbeddedDS((uint) this.DataSetField.FieldNo, out this.FDSBase.FDSBase));
      this.FieldDefs.HiddenFields = this.FParentDataSet.FieldDefs.HiddenFields;
    }
    else if (this.DSBase == null)
    {
      IntPtr Buffer;
      if (this.FSavedPacket != null && this.FSavedPacket.FPacket != IntPtr.Zero)
      {
        Buffer = this.FSavedPacket.FPacket;
      }
      else
      {
        int RecsOut;
        Buffer = this.DoGetRecords(this.FPacketRecords, out RecsOut, (byte) TGetRecordOptions.grMetaData, this.CommandText, DBClient.PackageParams(this.Params, (TParamTypes) 31 /*0x1F*/));
        // For example, with PacketRecords 20, getting 20 leaves ProviderEOF false, while getting
        // 12 sets it true.
        this.ProviderEOF = RecsOut != this.FPacketRecords;
      }
      // A missing packet raises SNoDataProvider before any base is created.
      if (Buffer == IntPtr.Zero)
        Db.DatabaseError(Elrevia.Delphi.Units.System.LoadResString(typeof (MidConst), "Elrevia.Vcl.MidConst:SNoDataProvider"), (Component) this);
      this.DSBase = this.CreateDSBase();
      this.Check(this.DSBase.AppendData(Buffer, (LongBool) (this.ProviderEOF ? -1 : 0)));
    }
    base.OpenCursor(InfoQuery);
    // A clone whose source is not at Bof is moved to the source's position and resynced.
    if (!InfoQuery && this.FCloneSource != null && !this.FCloneSource.Bof)
    {
      this.SyncCursors(this.DSCursor, this.FCloneSource.DSCursor);
      this.CursorPosChanged();
      this.Resync((TResyncMode) 0);
    }
    // SavePacketOnClose is set true only after the open has succeeded.
    this.ClearSavedPacket();
    this.FSavePacketOnClose = true;
  }

  /// <summary>
  /// Clears references to a removed remote server, clone source or connection broker.
  /// </summary>
  protected internal override void Notification(Component AComponent, TOperation Operation)
  {
    base.Notification(AComponent, Operation);
    if (Operation == TOperation.opRemove && object.Equals((object) AComponent, (object) this.RemoteServer))
      this.RemoteServer = (TCustomRemoteServer) null;
    if (Operation == TOperation.opRemove && object.Equals((object) AComponent, (object) this.FCloneSource))
    {
      // ProviderEOF is copied from the clone source before the reference is cleared.
      this.FProviderEOF = this.FCloneSource.ProviderEOF;
      this.FCloneSource = (TCustomClientDataSet) null;
    }
    if (Operation != TOperation.opRemove || !object.Equals((object) AComponent, (object) this.FConnectionBroker))
      return;
    this.FConnectionBroker = (TConnectionBroker) null;
  }

  /// <summary>
  /// Commit copies Modified into the current key buffer; otherwise the current buffer is restored
  /// from the copy in slot 5. Either way the dataset returns to browse mode and sends
  /// deDataSetChange.
  /// </summary>
  protected internal void PostKeyBuffer(bool Commit)
  {
    this.DataEvent(TDataEvent.deCheckBrowseMode, (object) null);
    if (Commit)
      this.FKeyBuffers[(int) this.FKeyBuffer].Modified = this.Modified;
    else
      this.CopyKeyBuffer(this.FKeyBuffers[5], ref this.FKeyBuffers[(int) this.FKeyBuffer]);
    this.SetState(TDataSetState.dsBrowse);
    this.DataEvent(TDataEvent.deDataSetChange, (object) 0);
  }

  protected internal override void RefreshInternalCalcFields(IntPtr Buffer) => this.CalculateFields(Buffer);

  /// <summary>
  /// With ReadSize a 4-byte length prefix is read; otherwise the rest of the stream is used, so
  /// 1000 bytes at position 200 gives 800. A length of zero or less returns early and leaves the
  /// saved packet as it was.
  /// </summary>
  protected internal void ReadDataPacket(TStream Stream, bool ReadSize)
  {
    int out_Size = 0;
    if (ReadSize)
      Stream.ReadBuffer(ref out_Size, 4);
    else
      out_Size = (int) (Stream.Size - Stream.Position);
    if (out_Size <= 0)
      return;
    // The previous saved packet is cleared before it is replaced.
    this.ClearSavedPacket();
    byte[] Buffer = new byte[out_Size];
    Stream.Read(ref Buffer, out_Size);
    if (this.FSavedPacket == null)
      this.FSavedPacket = new TDataPacketWrapper();
    this.FSavedPacket.FPacket = DSIntf.VarToDataPacket((object) OleVariantHelper.op_Implicit(Buffer));
  }

  /// <summary>
  /// Finds the aggregate field equal to Field, deactivates its TAggregate handle, and reassigns the
  /// aggregate from the field's settings.
  /// </summary>
  protected internal override void ResetAggField(TField Field)
  {
    for (int index = 0; index <= this.AggFields.Count - 1; ++index)
    {
      if (object.Equals((object) this.AggFields.get_Fields(index), (object) Field))
      {
        TAggregateField tfield = (TAggregateField) (object) this.AggFields.get_Fields(index);
        if (tfield.Handle is TAggregate tagregate)
        {
          tagregate.Active = false;
          tagregate.Assign((MarshalByRefObject) tfield);
        }
      }
    }
  }

  /// <summary>
  /// Slots 3 and 4 hold the range keys. If either is modified, the range is dropped, both buffers
  /// are reinitialized, the lookup cursor is destroyed and true is returned.
  /// </summary>
  protected internal bool ResetCursorRange()
  {
    bool flag1 = false;
    if (this.FKeyBuffers[3].Modified || this.FKeyBuffers[4].Modified)
    {
      this.Check(this.DSCursor.DropRange());
      this.InitKeyBuffer(ref this.FKeyBuffers[3]);
      this.InitKeyBuffer(ref this.FKeyBuffers[4]);
      this.DestroyLookupCursor();
      flag1 = true;
    }
    return flag1;
  }

  protected internal virtual void SetAggregates(TAggregates Value) => this.FAggregates.Assign((MarshalByRefObject) Value);

  /// <summary>
  /// A non-null server clears the saved packet, so a later OpenCursor takes the DoGetRecords path
  /// instead.
  /// </summary>
  protected internal virtual void SetAppServer(IAppServer Value)
  {
    this.FAppServer = Value;
    if (Value == null)
      return;
    this.ClearSavedPacket();
  }
}
