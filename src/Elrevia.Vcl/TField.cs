/*
 * A field holds no value of its own: reads and writes go to its dataset through GetData and
 * SetData, as unmanaged buffers or as objects depending on IsManaged. The base typed accessors
 * raise SFieldAccessError unless a subclass overrides them or they forward to another accessor.
 * While OnValidate runs, Validate parks the pending value in the field, and GetData returns it
 * instead of the dataset's value. Lookup fields are bound, filled and set through KeyFields, using
 * either the cached TLookupList or a live Lookup on LookupDataSet. DataSet, ParentField and
 * Dispose keep the field's place in Fields, AggFields or a parent's FFields in step, and
 * FieldClass maps a runtime field type to the class reference used for size checks and creation.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl
{
	/// <summary>
	/// OnChange and OnValidate receive the field itself; OnValidate reads the pending value through
	/// the field's GetData.
	/// </summary>
	[TUnitName("Elrevia.Vcl.Db")]
	public delegate void TFieldNotifyEvent(TField Sender);

	/// <summary>
	/// OnGetText receives Text as "" and must fill it; DisplayText is true when called from
	/// GetDisplayText and false from GetEditText.
	/// </summary>
	[TUnitName("Elrevia.Vcl.Db")]
	public delegate void TFieldGetTextEvent(TField Sender, ref string Text, bool DisplayText);

	/// <summary>
	/// OnSetText replaces SetText in SetEditText, so the handler must store the value itself.
	/// </summary>
	[TUnitName("Elrevia.Vcl.Db")]
	public delegate void TFieldSetTextEvent(TField Sender, string Text);

	/// <summary>
	/// A field of a dataset: it reads and writes its value in the dataset's active record buffer
	/// (GetData/SetData through the dataset's GetFieldData/SetFieldData), converts it through the
	/// AsXxx accessors of its class, formats it through OnGetText/GetText and checks it through
	/// OnValidate. Calculated and lookup fields live in the calculated part of the buffer.
	/// </summary>
	[TUnitName("Elrevia.Vcl.Db")]
	public partial class TField : Component, IDisposable
	{
		internal TDataSet FDataSet;
		internal string FFieldName = "";
		internal TFields FFields;
		internal TFieldType FDataType;
		internal bool FReadOnly;
		internal TFieldKind FFieldKind;
		internal TAlignment FAlignment;
		internal bool FVisible = true;
		internal bool FRequired;
		/// <summary>
		/// True only inside Validate; while set, GetData answers from FValueBuffer or FValueObject
		/// instead of the dataset.
		/// </summary>
		internal bool FValidating;
		internal int FSize;
		internal int FOffset;
		internal int FFieldNo;
		internal int FDisplayWidth;
		internal string FDisplayLabel = "";
		internal string FEditMask = "";
		internal IntPtr FValueBuffer;
		/// <summary>
		/// The pending value for managed datasets; null or DBNull counts as blank.
		/// </summary>
		internal object FValueObject;
		internal TDataSet FLookupDataSet;
		internal string FKeyFields = "";
		internal string FLookupKeyFields = "";
		internal string FLookupResultField = "";
		internal bool FLookupCache;
		internal TLookupList FLookupList;
		internal string FAttributeSet = "";
		internal string FCustomConstraint = "";
		internal string FImportedConstraint = "";
		internal string FConstraintErrorMessage = "";
		internal string FDefaultExpression = "";
		internal string FOrigin = "";
		internal TProviderFlags FProviderFlags = TProviderFlags.pfInUpdate | TProviderFlags.pfInWhere;
		internal TObjectField FParentField;
		internal bool FHasConstraints;
		internal bool FIsIndexField;
		internal string FDisplayFormat = "";
		internal string FEditFormat = "";
		internal TFieldNotifyEvent FOnChange;
		internal TFieldNotifyEvent FOnValidate;
		internal TFieldGetTextEvent FOnGetText;
		internal TFieldSetTextEvent FOnSetText;
		/// <summary>
		/// Null makes IsValidChar accept every character.
		/// </summary>
		internal char[] FValidChars;
		protected internal bool Disposed_;

		static TField()
		{
			// Runs Db's static constructor before any TField member uses Db.
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Db).TypeHandle);
		}

		public TField(Component AOwner)
		{
			if (AOwner != null)
			{
				// The owner takes the field as one of its components.
				TComponentHelper.InsertComponent(AOwner, this);
			}
			FAlignment = TAlignment.taLeftJustify;
		}

		public new virtual void Dispose()
		{
			// Disposed_ makes repeated calls do nothing. Before the base dispose, the field leaves
			// its dataset's Fields and its parent's FFields and drops the lookup cache.
			if (!Disposed_)
			{
				Disposed_ = true;
				if (FDataSet != null)
				{
					if (FDataSet.Fields != null)
					{
						FDataSet.Fields.Remove(this);
					}
				}
				if (FParentField != null && FParentField.FFields != null)
				{
					FParentField.FFields.Remove(this);
				}
				FLookupList = null;
				base.Dispose();
			}
		}

		public void Free()
		{
			Dispose();
		}

		internal static string ResStr(string Key)
		{
			return TDataSet.ResStr(Key);
		}

		#region Data access

		/// <summary>
		/// Reports SFieldAccessError with the field's DisplayName and the type asked for; the base
		/// accessors call it and then return a default value.
		/// </summary>
		protected internal Exception AccessError(string TypeName)
		{
			Db.DatabaseErrorFmt(ResStr(DBConsts.SFieldAccessError), new object[] { DisplayName, TypeName }, null);
			return null;
		}

		protected internal void CheckInactive()
		{
			if (FDataSet != null)
			{
				FDataSet.CheckInactive();
			}
		}

		protected internal virtual void RangeError(double Value, double Min, double Max)
		{
			Db.DatabaseErrorFmt(ResStr(DBConsts.SFieldRangeError), new object[] { Value, DisplayName, Min, Max }, null);
		}

		/// <summary>
		/// Every GetData and SetData overload calls this first, because they all go through
		/// FDataSet.
		/// </summary>
		internal void CheckDataSet()
		{
			if (FDataSet == null)
			{
				Db.DatabaseErrorFmt(ResStr(DBConsts.SDataSetMissing), new object[] { DisplayName }, null);
			}
		}

		/// <summary>Copies the field's value into Buffer; false when it is blank. While OnValidate runs, the pending value is read.</summary>
		public bool GetData(IntPtr Buffer, bool NativeFormat)
		{
			CheckDataSet();
			// During validation the pending buffer stands in for the record. A zero Buffer only
			// asks whether a value is pending, as GetIsNull does; otherwise DataSize bytes are
			// copied into Buffer.
			if (FValidating)
			{
				bool result = FValueBuffer != IntPtr.Zero;
				if (result && Buffer != IntPtr.Zero)
				{
					CopyData(FValueBuffer, Buffer);
				}
				return result;
			}
			return FDataSet.GetFieldData(this, Buffer, NativeFormat);
		}

		public bool GetData(IntPtr Buffer)
		{
			return GetData(Buffer, true);
		}

		/// <summary>The managed form of GetData, for datasets that keep values as objects.</summary>
		public bool GetData(out object Data, bool NativeFormat)
		{
			CheckDataSet();
			Data = null;
			if (FValidating)
			{
				Data = FValueObject;
				// Both null and DBNull count as blank.
				return Data != null && !(Data is DBNull);
			}
			return FDataSet.GetFieldData(this, ref Data, NativeFormat);
		}

		public bool GetData(out object Data)
		{
			return GetData(out Data, true);
		}

		public void SetData(IntPtr Buffer, bool NativeFormat)
		{
			CheckDataSet();
			// Clear passes IntPtr.Zero here to blank the field.
			FDataSet.SetFieldData(this, Buffer, NativeFormat);
		}

		public void SetData(IntPtr Buffer)
		{
			SetData(Buffer, true);
		}

		public void SetData(object Buffer, bool NativeFormat)
		{
			CheckDataSet();
			FDataSet.SetFieldData(this, Buffer, NativeFormat);
		}

		public void SetData(object Buffer)
		{
			SetData(Buffer, true);
		}

		protected internal virtual void CopyData(IntPtr Source, IntPtr Dest)
		{
			// Copies DataSize bytes one at a time: the base size of 0 copies nothing, while
			// TFMTBCDField's 16 copies 16.
			int size = DataSize;
			for (int i = 0; i < size; i++)
			{
				Marshal.WriteByte(Dest, i, Marshal.ReadByte(Source, i));
			}
		}

		/// <summary>Runs OnValidate with Buffer as the pending value (read back through GetData while it runs).</summary>
		public void Validate(IntPtr Buffer)
		{
			if (FOnValidate != null)
			{
				// A Validate call made while the handler is running returns at once, so OnValidate
				// is not re-entered.
				if (FValidating)
				{
					return;
				}
				FValueBuffer = Buffer;
				FValidating = true;
				try
				{
					FOnValidate(this);
				}
				finally
				{
					// The finally resets both fields even when the handler throws, so later reads
					// go back to the dataset.
					FValidating = false;
					FValueBuffer = IntPtr.Zero;
				}
			}
		}

		public void Validate(object Buffer)
		{
			if (FOnValidate != null)
			{
				if (FValidating)
				{
					return;
				}
				FValueObject = Buffer;
				FValidating = true;
				try
				{
					FOnValidate(this);
				}
				finally
				{
					FValidating = false;
					FValueObject = null;
				}
			}
		}

		protected internal virtual void Change()
		{
			if (FOnChange != null)
			{
				FOnChange(this);
			}
		}

		protected internal virtual void DataChanged()
		{
			// Needs FDataSet to be set; deFieldChange carries the field itself.
			FDataSet.DataEvent(TDataEvent.deFieldChange, this);
		}

		public virtual void Clear()
		{
			// A lookup field raises SDataSetMissing here when it has no dataset. After that,
			// managed datasets get a null object and others get IntPtr.Zero as the blank value.
			if (FieldKind == TFieldKind.fkLookup)
			{
				CheckDataSet();
			}
			if (FDataSet != null && FDataSet.IsManaged)
			{
				SetData((object)null, true);
			}
			else
			{
				SetData(IntPtr.Zero, true);
			}
		}

		protected internal virtual bool GetIsNull()
		{
			if (FDataSet != null && FDataSet.IsManaged)
			{
				object data;
				// Asks for the value without a destination; no value means null.
				return !GetData(out data, true);
			}
			return !GetData(IntPtr.Zero, true);
		}

		/// <summary>True when the field's dataset keeps its values as objects.</summary>
		public bool IsManaged
		{
			get { return FDataSet != null && FDataSet.IsManaged; }
		}

		public bool IsNull
		{
			get { return GetIsNull(); }
		}

		protected internal virtual void FreeBuffers()
		{
		}

		protected internal virtual void Bind(bool Binding)
		{
			// Only lookup fields act, and only on binding. With LookupCache on, the list is
			// rebuilt, which also validates the settings; otherwise the settings are only
			// validated. Unbinding does nothing.
			if (FFieldKind == TFieldKind.fkLookup)
			{
				if (Binding)
				{
					if (FLookupCache)
					{
						RefreshLookupList();
					}
					else
					{
						ValidateLookupInfo(true);
					}
				}
			}
		}

		protected internal void ValidateLookupInfo(bool All)
		{
			// Fails when All is true and any of LookupDataSet, LookupKeyFields, LookupResultField
			// or KeyFields is missing. Whatever All is, it also fails when the lookup dataset is
			// the field's own dataset.
			if ((All && (FLookupDataSet == null || FLookupKeyFields.Length == 0 || FLookupResultField.Length == 0 || FKeyFields.Length == 0)) || (FLookupDataSet == FDataSet && FLookupDataSet != null))
			{
				Db.DatabaseErrorFmt(ResStr(DBConsts.SLookupInfoError), new object[] { DisplayName }, null);
			}
			if (All && FLookupDataSet != null)
			{
				// Resolves every named field, opening LookupDataSet before its fields are read;
				// FDataSet must be set at this point.
				FDataSet.GetFieldList(FKeyFields);
				FLookupDataSet.Open();
				FLookupDataSet.GetFieldList(FLookupKeyFields);
				FLookupDataSet.FieldByName(FLookupResultField);
			}
		}

		/// <summary>Fills the lookup field's value from LookupDataSet (or its cached list) by the KeyFields of this record.</summary>
		protected internal virtual void CalcLookupValue()
		{
			// All KeyFields of the current record come back as one value, which is the key passed
			// to the cache or to Lookup.
			object keys = FDataSet.get_FieldValues(FKeyFields);
			// The cache is used when it is on and built; otherwise a live Lookup is made while
			// LookupDataSet is open. With neither, Value is left as it was.
			if (FLookupCache && FLookupList != null)
			{
				Value = FLookupList.ValueOfKey(keys);
			}
			else if (FLookupDataSet != null && FLookupDataSet.Active)
			{
				Value = FLookupDataSet.Lookup(FLookupKeyFields, keys, FLookupResultField);
			}
		}

		public void RefreshLookupList()
		{
			// Does nothing while LookupDataSet is closed.
			if (FLookupDataSet != null && FLookupDataSet.Active)
			{
				ValidateLookupInfo(true);
				if (FLookupList == null)
				{
					FLookupList = new TLookupList();
				}
				// The list is emptied first so a rebuild holds only the current rows' key and
				// result pairs.
				FLookupList.Clear();
				FLookupDataSet.DisableControls();
				try
				{
					// Walking from First moves the cursor, so the bookmark saved here puts it back
					// afterwards when it was non-empty. Controls stay disabled for the walk and
					// are re-enabled in finally.
					string saved = FLookupDataSet.Bookmark;
					FLookupDataSet.First();
					while (!FLookupDataSet.Eof)
					{
						FLookupList.Add(FLookupDataSet.get_FieldValues(FLookupKeyFields), FLookupDataSet.get_FieldValues(FLookupResultField));
						FLookupDataSet.Next();
					}
					if (saved.Length > 0)
					{
						FLookupDataSet.Bookmark = saved;
					}
				}
				finally
				{
					FLookupDataSet.EnableControls();
				}
			}
		}

		#endregion

		#region Conversions (the base class supports none of them)

		protected internal virtual string GetAsString()
		{
			AccessError("String");
			return "";
		}

		protected internal virtual void SetAsString(string Value)
		{
			AccessError("String");
		}

		/// <summary>
		/// Falls back to the string accessors, so a class with only string support also serves
		/// AsWideString.
		/// </summary>
		protected internal virtual string GetAsWideString()
		{
			return GetAsString();
		}

		protected internal virtual void SetAsWideString(string Value)
		{
			SetAsString(Value);
		}

		protected internal virtual int GetAsInteger()
		{
			AccessError("Integer");
			return 0;
		}

		protected internal virtual void SetAsInteger(int Value)
		{
			AccessError("Integer");
		}

		protected internal virtual long GetAsLargeint()
		{
			AccessError("Largeint");
			return 0;
		}

		protected internal virtual void SetAsLargeint(long Value)
		{
			AccessError("Largeint");
		}

		protected internal virtual double GetAsFloat()
		{
			AccessError("Float");
			return 0;
		}

		protected internal virtual void SetAsFloat(double Value)
		{
			AccessError("Float");
		}

		protected internal virtual Currency GetAsCurrency()
		{
			// Currency goes through the float accessors, so a class that supports floats supports
			// currency too.
			return GetAsFloat();
		}

		protected internal virtual void SetAsCurrency(Currency Value)
		{
			SetAsFloat((double)Value);
		}

		protected internal virtual TDateTime GetAsDateTime()
		{
			AccessError("DateTime");
			return 0;
		}

		protected internal virtual void SetAsDateTime(TDateTime Value)
		{
			AccessError("DateTime");
		}

		protected internal virtual bool GetAsBoolean()
		{
			AccessError("Boolean");
			return false;
		}

		protected internal virtual void SetAsBoolean(bool Value)
		{
			AccessError("Boolean");
		}

		protected internal virtual byte[] GetAsByteArray()
		{
			object data;
			// On managed datasets a blank field gives null, and so does a stored object that is
			// not a byte[].
			if (FDataSet != null && FDataSet.IsManaged)
			{
				if (GetData(out data, true))
				{
					return data as byte[];
				}
				return null;
			}
			int size = DataSize;
			// At least one byte is allocated, so a DataSize of 0 still gets a block and the result
			// is an empty array. With DataSize 16 the array has 16 bytes.
			IntPtr buffer = Marshal.AllocHGlobal(Math.Max(size, 1));
			try
			{
				if (!GetData(buffer, true))
				{
					return null;
				}
				byte[] result = new byte[size];
				Marshal.Copy(buffer, result, 0, size);
				return result;
			}
			finally
			{
				Marshal.FreeHGlobal(buffer);
			}
		}

		protected internal virtual void SetAsByteArray(byte[] Value)
		{
			if (FDataSet != null && FDataSet.IsManaged)
			{
				SetData((object)Value, true);
				return;
			}
			IntPtr buffer = Marshal.AllocHGlobal(Math.Max(DataSize, 1));
			try
			{
				// Value must not be null here, because its Length is read. Only min(Value.Length,
				// DataSize) bytes are copied, so 20 bytes written to a 16-byte field store the
				// first 16.
				Marshal.Copy(Value, 0, buffer, Math.Min(Value.Length, DataSize));
				SetData(buffer, true);
			}
			finally
			{
				Marshal.FreeHGlobal(buffer);
			}
		}

		protected internal virtual Guid GetAsGuid()
		{
			AccessError("Guid");
			return Guid.Empty;
		}

		protected internal virtual void SetAsGuid(Guid Value)
		{
			AccessError("Guid");
		}

		protected internal virtual object GetAsVariant()
		{
			AccessError("Variant");
			return null;
		}

		/// <summary>Sets the value from a variant; the class decides how (a string, a number, a date ...).</summary>
		protected internal virtual void SetVarValue(object Value)
		{
			AccessError("Variant");
		}

		protected internal void SetAsVariant(object Value)
		{
			// A lookup field is set through its keys: the lookup dataset's row whose result field
			// holds Value gives the KeyFields their values (in dsCalcFields the field takes it itself).
			if (FFieldKind == TFieldKind.fkLookup && FDataSet != null && FDataSet.State != TDataSetState.dsCalcFields && FLookupDataSet != null)
			{
				FDataSet.set_FieldValues(FKeyFields, Value == null || Value is DBNull ? null : FLookupDataSet.Lookup(FLookupResultField, Value, FLookupKeyFields));
			}
			else if (Value == null || Value is DBNull)
			{
				Clear();
			}
			else
			{
				SetVarValue(Value);
			}
		}

		protected internal virtual void GetText(ref string Text, bool DisplayText)
		{
			Text = GetAsString();
		}

		/// <summary>
		/// A lookup field's text goes through SetAsVariant, so the typed text sets the key fields.
		/// </summary>
		protected internal virtual void SetText(string Value)
		{
			if (FFieldKind == TFieldKind.fkLookup)
			{
				SetAsVariant(Value);
				return;
			}
			SetAsString(Value);
		}

		protected internal virtual string GetDisplayText()
		{
			string result = "";
			// A handler replaces GetText entirely; if it leaves Text alone, the result is "".
			if (FOnGetText != null)
			{
				FOnGetText(this, ref result, true);
			}
			else
			{
				GetText(ref result, true);
			}
			return result;
		}

		protected internal virtual string GetEditText()
		{
			string result = "";
			if (FOnGetText != null)
			{
				FOnGetText(this, ref result, false);
			}
			else
			{
				GetText(ref result, false);
			}
			return result;
		}

		protected internal virtual void SetEditText(string Value)
		{
			// A handler replaces SetText, so no conversion or lookup handling happens unless the
			// handler does it.
			if (FOnSetText != null)
			{
				FOnSetText(this, Value);
			}
			else
			{
				SetText(Value);
			}
		}

		public virtual bool IsValidChar(char InputChar)
		{
			if (FValidChars == null)
			{
				return true;
			}
			return Array.IndexOf(FValidChars, InputChar) >= 0;
		}

		public string AsString { get { return GetAsString(); } set { SetAsString(value); } }
		public string AsWideString { get { return GetAsWideString(); } set { SetAsWideString(value); } }
		public int AsInteger { get { return GetAsInteger(); } set { SetAsInteger(value); } }
		public long AsLargeInt { get { return GetAsLargeint(); } set { SetAsLargeint(value); } }
		public double AsFloat { get { return GetAsFloat(); } set { SetAsFloat(value); } }
		public Currency AsCurrency { get { return GetAsCurrency(); } set { SetAsCurrency(value); } }
		public TDateTime AsDateTime { get { return GetAsDateTime(); } set { SetAsDateTime(value); } }
		public bool AsBoolean { get { return GetAsBoolean(); } set { SetAsBoolean(value); } }
		public byte[] AsBytes { get { return GetAsByteArray(); } set { SetAsByteArray(value); } }
		public Guid AsGuid { get { return GetAsGuid(); } set { SetAsGuid(value); } }
		public object AsVariant { get { return GetAsVariant(); } set { SetAsVariant(value); } }

		/// <summary>The value as a variant: null when blank.</summary>
		public virtual object Value
		{
			// GetAsVariant runs only for a non-blank value; the setter goes through SetAsVariant,
			// which handles lookup fields and blank values.
			get { return GetIsNull() ? null : GetAsVariant(); }
			set { SetAsVariant(value); }
		}

		public string Text
		{
			get { return GetEditText(); }
			set { SetEditText(value); }
		}

		public string DisplayText
		{
			get { return GetDisplayText(); }
		}

		public object OldValue
		{
			// These properties ask the dataset for the field's value in the named state.
			get { return GetStateValue(TDataSetState.dsOldValue); }
		}

		public object CurValue
		{
			get { return GetStateValue(TDataSetState.dsCurValue); }
		}

		public object NewValue
		{
			get { return GetStateValue(TDataSetState.dsNewValue); }
			set
			{
				// The dataset switches to dsNewValue only for this assignment and is restored in
				// finally even if the assignment throws; FDataSet must be set.
				TDataSetState saveState = FDataSet.SetTempState(TDataSetState.dsNewValue);
				try
				{
					Value = value;
				}
				finally
				{
					FDataSet.RestoreState(saveState);
				}
			}
		}

		internal object GetStateValue(TDataSetState State)
		{
			CheckDataSet();
			return FDataSet.GetStateFieldValue(State, this);
		}

		public void AssignValue(object Value)
		{
			SetAsVariant(Value);
		}

		public override string ToString()
		{
			return FFieldName;
		}

		#endregion

		#region Properties

		protected internal virtual int GetDataSize()
		{
			// Fields without a fixed record size report 0; subclasses return their byte count,
			// which CopyData and the byte-array accessors use.
			return 0;
		}

		public int DataSize
		{
			get { return GetDataSize(); }
		}

		protected internal virtual int GetDefaultWidth()
		{
			// Used as DisplayWidth until a width above 0 has been set.
			return 10;
		}

		protected internal virtual int GetSize()
		{
			return FSize;
		}

		protected internal virtual void SetSize(int Value)
		{
			// The dataset must be inactive and the field class must accept the size; the base
			// FieldClass accepts only 0.
			CheckInactive();
			CheckTypeSize(Value);
			FSize = Value;
		}

		/// <summary>Checks a size through the field's class reference (CheckTypeSize is a class method).</summary>
		protected internal void CheckTypeSize(int Value)
		{
			// The reference is looked up for the runtime type, so a subclass's own CheckTypeSize
			// applies.
			FieldClass.Of(GetType()).CheckTypeSize(Value);
		}

		public int Size
		{
			get { return GetSize(); }
			set { SetSize(value); }
		}

		protected internal void SetDataType(TFieldType Value)
		{
			FDataType = Value;
		}

		protected internal virtual void SetFieldType(TFieldType Value)
		{
		}

		public TFieldType DataType
		{
			get { return FDataType; }
		}

		protected internal virtual bool IsDataTypeCompatible(TFieldType DefType)
		{
			if (DefType == FDataType)
			{
				return true;
			}
			// Different types still match when BaseFieldTypes, indexed by the enum value, maps
			// both to the same base type.
			TFieldType baseType = Db.BaseFieldTypes[(int)DefType];
			return baseType == Db.BaseFieldTypes[(int)FDataType];
		}

		public virtual bool IsBlob()
		{
			return false;
		}

		public static bool IsBlob(TField Field)
		{
			return Field.IsBlob();
		}

		public string FieldName
		{
			get { return FFieldName; }
			set
			{
				// The checks run only when the field is in a dataset and the name really changes.
				// The comparison ignores case, so renaming "Amount" to "AMOUNT" skips the
				// duplicate test. Null is stored as "".
				if (FDataSet != null && !string.Equals(FFieldName, value, StringComparison.OrdinalIgnoreCase))
				{
					FDataSet.CheckInactive();
					if (FDataSet.FindField(value) != null)
					{
						Db.DatabaseErrorFmt(ResStr(DBConsts.SDuplicateFieldName), new object[] { value }, FDataSet);
					}
				}
				FFieldName = value ?? "";
				PropertyChanged(true);
			}
		}

		public string FullName
		{
			// Names join through the parents: a field "City" under "Address" gives "Address.City".
			get { return FParentField == null ? FFieldName : FParentField.FullName + "." + FFieldName; }
		}

		public string DisplayName
		{
			get { return FDisplayLabel.Length > 0 ? FDisplayLabel : FFieldName; }
		}

		public string DisplayLabel
		{
			get { return DisplayName; }
			set
			{
				// A label equal to FieldName is stored as "", so DisplayName keeps following
				// FieldName after a rename.
				if (value == FFieldName)
				{
					value = "";
				}
				if (FDisplayLabel != value)
				{
					FDisplayLabel = value ?? "";
					PropertyChanged(true);
				}
			}
		}

		public int DisplayWidth
		{
			get { return FDisplayWidth > 0 ? FDisplayWidth : GetDefaultWidth(); }
			set
			{
				if (FDisplayWidth != value)
				{
					FDisplayWidth = value;
					PropertyChanged(true);
				}
			}
		}

		public TAlignment Alignment
		{
			get { return FAlignment; }
			set
			{
				if (FAlignment != value)
				{
					FAlignment = value;
					// Alignment raises deDataSetChange rather than deLayoutChange.
					PropertyChanged(false);
				}
			}
		}

		public bool Visible
		{
			get { return FVisible; }
			set
			{
				if (FVisible != value)
				{
					FVisible = value;
					PropertyChanged(true);
				}
			}
		}

		public bool ReadOnly
		{
			get { return FReadOnly; }
			set
			{
				if (FReadOnly != value)
				{
					FReadOnly = value;
					PropertyChanged(true);
				}
			}
		}

		public bool Required
		{
			get { return FRequired; }
			// Changing Required raises no dataset event.
			set { FRequired = value; }
		}

		public string EditMask
		{
			get { return FEditMask; }
			set { FEditMask = value ?? ""; PropertyChanged(false); }
		}

		public string DefaultExpression
		{
			get { return FDefaultExpression; }
			set { FDefaultExpression = value ?? ""; }
		}

		public string CustomConstraint
		{
			get { return FCustomConstraint; }
			set { FCustomConstraint = value ?? ""; }
		}

		public string ImportedConstraint
		{
			get { return FImportedConstraint; }
			set { FImportedConstraint = value ?? ""; }
		}

		public string ConstraintErrorMessage
		{
			get { return FConstraintErrorMessage; }
			set { FConstraintErrorMessage = value ?? ""; }
		}

		public string Origin
		{
			get { return FOrigin; }
			set { FOrigin = value ?? ""; }
		}

		public string AttributeSet
		{
			get { return FAttributeSet; }
			set { FAttributeSet = value ?? ""; }
		}

		public TProviderFlags ProviderFlags
		{
			get { return FProviderFlags; }
			set { FProviderFlags = value; }
		}

		public bool HasConstraints
		{
			get { return FHasConstraints; }
		}

		public bool IsIndexField
		{
			// When there is a dataset, the dataset decides; the stored flag is used only without
			// one.
			get { return FDataSet != null ? FDataSet.GetIsIndexField(this) : FIsIndexField; }
		}

		public int FieldNo
		{
			get { return FFieldNo; }
		}

		public int Offset
		{
			get { return FOffset; }
		}

		public TFieldKind FieldKind
		{
			get { return FFieldKind; }
			set
			{
				// Setting the same kind does nothing. A change fails when the dataset uses default
				// fields, and CheckInactive runs before the new kind is stored.
				if (FFieldKind != value)
				{
					if (FDataSet != null && FDataSet.DefaultFields)
					{
						Db.DatabaseError(ResStr(DBConsts.SInvalidFieldKind), null);
					}
					CheckInactive();
					FFieldKind = value;
				}
			}
		}

		public bool Calculated
		{
			get { return FFieldKind == TFieldKind.fkCalculated; }
			// False always gives fkData, so setting Calculated to false on a lookup field turns it
			// into a data field; Lookup works the same way.
			set { FieldKind = value ? TFieldKind.fkCalculated : TFieldKind.fkData; }
		}

		public bool Lookup
		{
			get { return FFieldKind == TFieldKind.fkLookup; }
			set { FieldKind = value ? TFieldKind.fkLookup : TFieldKind.fkData; }
		}

		public TDataSet LookupDataSet
		{
			get { return FLookupDataSet; }
			// The lookup settings can change only while the dataset is inactive.
			set { CheckInactive(); FLookupDataSet = value; }
		}

		public string KeyFields
		{
			get { return FKeyFields; }
			set { CheckInactive(); FKeyFields = value ?? ""; }
		}

		public string LookupKeyFields
		{
			get { return FLookupKeyFields; }
			set { CheckInactive(); FLookupKeyFields = value ?? ""; }
		}

		public string LookupResultField
		{
			get { return FLookupResultField; }
			set { CheckInactive(); FLookupResultField = value ?? ""; }
		}

		public bool LookupCache
		{
			get { return FLookupCache; }
			set { FLookupCache = value; }
		}

		public TLookupList LookupList
		{
			get
			{
				// Created on first use, so the getter never returns null.
				if (FLookupList == null)
				{
					FLookupList = new TLookupList();
				}
				return FLookupList;
			}
		}

		/// <summary>The dataset the field belongs to; setting it moves the field into that dataset's Fields.</summary>
		public TDataSet DataSet
		{
			get { return FDataSet; }
			set { SetDataSet(value); }
		}

		protected internal virtual void SetDataSet(TDataSet ADataSet)
		{
			// All checks run before anything moves: both datasets must be inactive, and the name
			// must be free in the target's Fields, or in AggFields for an aggregate field. Then
			// the field leaves its parent and its old list and joins the new one, and FDataSet is
			// set last. Assigning the same dataset does nothing.
			if (ADataSet != FDataSet)
			{
				if (FDataSet != null)
				{
					FDataSet.CheckInactive();
				}
				if (ADataSet != null)
				{
					ADataSet.CheckInactive();
					if (FFieldKind == TFieldKind.fkAggregate)
					{
						ADataSet.AggFields.CheckFieldName(FFieldName);
					}
					else
					{
						ADataSet.Fields.CheckFieldName(FFieldName);
					}
				}
				if (FParentField != null)
				{
					FParentField.FFields.Remove(this);
					FParentField = null;
				}
				if (FDataSet != null)
				{
					if (FFieldKind == TFieldKind.fkAggregate)
					{
						FDataSet.AggFields.Remove(this);
					}
					else
					{
						FDataSet.Fields.Remove(this);
					}
				}
				if (ADataSet != null)
				{
					if (FFieldKind == TFieldKind.fkAggregate)
					{
						ADataSet.AggFields.Add(this);
					}
					else
					{
						ADataSet.Fields.Add(this);
					}
				}
				FDataSet = ADataSet;
			}
		}

		public TObjectField ParentField
		{
			get { return FParentField; }
			set
			{
				// Joining a parent takes the field out of its dataset's Fields, adds it to the
				// parent's FFields and gives it the parent's DataSet; null detaches it from the
				// parent.
				if (value != FParentField)
				{
					if (FDataSet != null)
					{
						FDataSet.Fields.Remove(this);
						FDataSet = null;
					}
					if (FParentField != null)
					{
						FParentField.FFields.Remove(this);
					}
					if (value != null)
					{
						value.FFields.Add(this);
						FDataSet = value.DataSet;
					}
					FParentField = value;
				}
			}
		}

		public int Index
		{
			get
			{
				// Returns -1 without a dataset; setting the index then does nothing.
				if (FDataSet != null)
				{
					return FDataSet.Fields.IndexOf(this);
				}
				return -1;
			}
			set
			{
				if (FDataSet != null)
				{
					FDataSet.Fields.SetFieldIndex(this, value);
				}
			}
		}

		public bool CanModify
		{
			get
			{
				// A read-only field or one without a dataset cannot change.
				if (FReadOnly || FDataSet == null)
				{
					return false;
				}
				if (FFieldKind == TFieldKind.fkLookup && FDataSet.State != TDataSetState.dsCalcFields)
				{
					// Outside dsCalcFields, a lookup field is writable when all its key fields
					// are.
					return FDataSet.GetFieldList(FKeyFields).TrueForAll(f => f.CanModify);
				}
				// Data and internal-calculated fields pass, as do lookup and calculated fields in
				// dsCalcFields; a calculated field in dsBrowse gives false. Fields that pass then
				// depend on the dataset's CanModify.
				if (FFieldKind != TFieldKind.fkData && FFieldKind != TFieldKind.fkInternalCalc && !(FFieldKind == TFieldKind.fkLookup && FDataSet.State == TDataSetState.dsCalcFields) && !(FFieldKind == TFieldKind.fkCalculated && FDataSet.State == TDataSetState.dsCalcFields))
				{
					return false;
				}
				return FDataSet.CanModify;
			}
		}

		public string Name
		{
			get { return TComponentHelper.get_Name(this); }
			set { TComponentHelper.set_Name(this, value); }
		}

		public int Tag
		{
			get { return TComponentHelper.get_Tag(this); }
			set { TComponentHelper.set_Tag(this, value); }
		}

		public TFieldNotifyEvent OnChange { get { return FOnChange; } set { FOnChange = value; } }
		public TFieldNotifyEvent OnValidate { get { return FOnValidate; } set { FOnValidate = value; } }
		public TFieldGetTextEvent OnGetText { get { return FOnGetText; } set { FOnGetText = value; } }
		public TFieldSetTextEvent OnSetText { get { return FOnSetText; } set { FOnSetText = value; } }

		/// <summary>Tells the dataset a display property changed: a layout change when Layout, a data change otherwise.</summary>
		protected internal void PropertyChanged(bool LayoutAffected)
		{
			// An inactive or missing dataset gets no event.
			if (FDataSet != null && FDataSet.Active)
			{
				if (LayoutAffected)
				{
					FDataSet.DataEvent(TDataEvent.deLayoutChange, 0);
				}
				else
				{
					FDataSet.DataEvent(TDataEvent.deDataSetChange, 0);
				}
			}
		}

		public void FocusControl()
		{
			if (FDataSet != null && FDataSet.Active)
			{
				TField field = this;
				FDataSet.DataEvent(TDataEvent.deFocusControl, field);
			}
		}

		public virtual void Assign(MarshalByRefObject Source)
		{
			TField source = Source as TField;
			if (source != null)
			{
				// A blank source clears this field; otherwise its Value is copied through
				// SetAsVariant. A null Source also clears the field, and any other object goes to
				// TPersistentHelper.Assign.
				if (source.IsNull)
				{
					Clear();
				}
				else
				{
					Value = source.Value;
				}
				return;
			}
			if (Source == null)
			{
				Clear();
				return;
			}
			TPersistentHelper.Assign(this, Source);
		}

		public void SetFieldKind(TFieldKind Value)
		{
			FieldKind = Value;
		}

		#endregion

		#region Class reference

		[CLSCompliant(false), ComVisible(false)]
		public partial class FieldClass : BlobField
		{
			/// <summary>The shared class references of the field classes, set by each class's own constructor.</summary>
			public static FieldClass ey, FieldClassRef;
			public static FieldClass fg, fk, ga, fz, fy, gb, gc, gg, gh, gi, gj, gk, gl, gm, gn, go, gp, gq, gr, gs, gt, gu, gv, gw, gx, gy, gz;

			static FieldClass()
			{
				// This default reference is created first and is what Of falls back to; TField's
				// static constructor runs after it.
				ey = new FieldClass();
				FieldClassRef = ey;
				RuntimeHelpers.RunClassConstructor(typeof(TField).TypeHandle);
			}

			public FieldClass()
			{
				// The base reference creates plain TField instances.
				FInstanceTypeHandle = typeof(TField).TypeHandle;
			}

			/// <summary>
			/// A static cache from field type to class reference, guarded by locking on itself in
			/// Of.
			/// </summary>
			internal static readonly System.Collections.Generic.Dictionary<Type, FieldClass> Refs = new System.Collections.Generic.Dictionary<Type, FieldClass>();

			/// <summary>The class reference of a field class: the nearest nested FieldClass descendant that stands for it.</summary>
			internal static FieldClass Of(Type FieldType)
			{
				lock (Refs)
				{
					FieldClass result;
					if (!Refs.TryGetValue(FieldType, out result))
					{
						// Walks from FieldType up through its base types. At each level, every
						// concrete nested FieldClass descendant is instantiated, and the first
						// whose InstanceType equals that level's type wins. A subclass without its
						// own reference therefore gets the nearest ancestor's.
						for (Type t = FieldType; t != null && result == null; t = t.BaseType)
						{
							foreach (Type nested in t.GetNestedTypes())
							{
								if (typeof(FieldClass).IsAssignableFrom(nested) && !nested.IsAbstract)
								{
									FieldClass candidate = (FieldClass)Activator.CreateInstance(nested);
									if (candidate.InstanceType == t)
									{
										result = candidate;
										break;
									}
								}
							}
						}
						// Misses are cached too, as the default reference, so the search runs only
						// once per type.
						Refs[FieldType] = result ?? ey;
						result = Refs[FieldType];
					}
					return result;
				}
			}

			/// <summary>A field class with no size accepts only 0.</summary>
			protected internal virtual void CheckTypeSize(int Value)
			{
				if (Value != 0)
				{
					Db.DatabaseError(ResStr(DBConsts.SInvalidFieldSize), null);
				}
			}

			public virtual object CreateField(Component AOwner)
			{
				// InstanceType needs a public constructor that takes the owner.
				return Activator.CreateInstance(InstanceType, new object[] { AOwner });
			}

			public virtual object CreateInstance(Component AOwner)
			{
				return CreateField(AOwner);
			}

			public override object __n44d8890f883820620ec58307(Component AOwner)
			{
				return CreateInstance(AOwner);
			}
		}

		#endregion
	}
}
