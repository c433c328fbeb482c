/*
 * Describes database fields and the catalogs, constraints and design-time hooks around them, and
 * turns those descriptions into live field components. A TFieldDef holds a field's type, size,
 * precision and attribute flags, can nest child defs for ADT and array types, and asks its data
 * set which field class to instantiate. TFieldList is built lazily from the data set's fields,
 * nested object fields included, and refuses outside edits. TDataSetDesigner closes an active data
 * set for design work and reopens it afterward. TLookupList stores key/value entries, and
 * TCheckConstraints holds constraint items that report changes to their collection.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Delphi.Units;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl
{
    [TUnitName("Elrevia.Vcl.Db")]
    public partial class TFieldDef : TNamedItem
    {
        internal int FPrecision;
        /// <summary>
        /// Stays 0 until FieldNo is set, and GetFieldNo treats any value not above 0 as unset and
        /// falls back to the def's position.
        /// </summary>
        internal int FFieldNo;
        /// <summary>
        /// Overwritten by SetDataType from Db.TypeSizes, so a size must be set after the data type.
        /// </summary>
        internal int FSize;
        internal bool FInternalCalcField;
        internal TFieldType FDataType;
        internal TFieldAttributes FAttributes;
        /// <summary>
        /// Instantiates the field class the data set maps to DataType and copies this def's size,
        /// name, flags, type and precision onto it. A top-level field joins the owning data set and
        /// takes FieldNo. A nested field only gets ParentField and no field number. If any step
        /// throws, the half-built field is freed before the exception continues, so callers never
        /// receive a partial field.
        /// </summary>
        internal TField CreateFieldComponent(System.ComponentModel.Component Owner, [DefaultParameterValue(null)] TObjectField ParentField, [DefaultParameterValue("")] string FieldName)
        {
            TField result;
            TField.FieldClass tmp;
            tmp = GetFieldClass();
            if (tmp == null)
            {
                // Reports an error through the message stored as SUnknownFieldType in DBConsts,
                // formatted with this def's Name.
                Db.DatabaseErrorFmt(Elrevia.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(Elrevia.Vcl.Units.DBConsts), "Elrevia.Vcl.DBConsts:SUnknownFieldType"), new object[1] {Name}, null);
            }
            result = tmp.CreateInstance(Owner) as TField;
            try
            {
                result.Size = Size;
                // When this call on FieldName and the empty string returns nonzero, the caller's
                // FieldName is used. Otherwise the def's own Name is used, which is how
                // CreateField names non-array children.
                if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(FieldName, "") != 0)
                {
                    result.FieldName = FieldName;
                }
                else
                {
                    result.FieldName = Name;
                }
                // Required and ReadOnly are derived only from the attribute bits, so a def without
                // faRequired or faReadonly yields a field with both false.
                result.Required = (Attributes & TFieldAttributes.faRequired) != 0;
                result.ReadOnly = (Attributes & TFieldAttributes.faReadonly) != 0;
                // The type is pushed after Size so the field reflects the def's DataType and not
                // its class default.
                result.SetFieldType(DataType);
                if (Precision != 0)
                {
                    // Precision is written through run-time type info because only some field
                    // classes publish a Precision property. A class without one silently keeps its
                    // own precision.
                    System.Reflection.MemberInfo prop = TypInfo.GetPropInfo((result), "Precision", 0);
                    if (prop != null)
                    {
                        TypInfo.SetOrdProp((result), prop, Precision);
                    }
                }
                // A child of an ADT or array is attached through ParentField and never gets a
                // DataSet or field number of its own here.
                if (ParentField != null)
                {
                    result.ParentField = ParentField;
                }
                else
                {
                    // Assumes this def lives in a TFieldDefs, since the data set is read from that
                    // collection.
                    result.DataSet = ((Collection as TFieldDefs)).DataSet;
                    result.FFieldNo = FieldNo;
                }
                // Fixed-width strings are flagged by faFixed or by the ftFixedChar type, but only
                // TStringField descendants take the flag.
                if ((Attributes & TFieldAttributes.faFixed) != 0 || DataType == TFieldType.ftFixedChar)
                {
                    if (result is TStringField)
                    {
                        (((result as TStringField))).FixedChar = true;
                    }
                }
                if (InternalCalcField)
                {
                    result.FieldKind = TFieldKind.fkInternalCalc;
                }
                // faUnNamed has effect only when the created field is a TObjectField.
                if ((Attributes & TFieldAttributes.faUnNamed) != 0 && result is TObjectField)
                {
                    (((result as TObjectField))).SetUnNamed(true);
                }
            }
            catch (Exception E)
            {
                // Unwraps non-Exception throwables before storing them in the shared System slot,
                // then frees the field and rethrows the original exception.
                object Error = E is RuntimeWrappedException ? ((RuntimeWrappedException) E).WrappedException : E;
                Elrevia.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = Error;
                result.Free();
                throw;
            }
            return result;
        }
        /// <summary>
        /// Creates the child collection on first access with this def as its parent, so reading
        /// ChildDefs always allocates it. Use HasChildDefs to test for children without that side
        /// effect.
        /// </summary>
        internal TFieldDefs GetChildDefs()
        {
            TFieldDefs result;
            if (FChildDefs == null)
            {
                FChildDefs = new TFieldDefs(this);
            }
            result = FChildDefs;
            return result;
        }
        /// <summary>
        /// Returns null when the def is not held by a TFieldDefs, which makes CreateFieldComponent
        /// report an unknown field type.
        /// </summary>
        internal TField.FieldClass GetFieldClass()
        {
            TField.FieldClass result;
            if (Collection is TFieldDefs)
            {
                result = ((Collection as TFieldDefs)).DataSet.GetFieldClass(DataType);
            }
            else
            {
                result = null;
            }
            return result;
        }
        /// <summary>
        /// An explicit positive number wins. Otherwise the def's position counts from 1, so the
        /// third def, at Index 2, reports 3.
        /// </summary>
        internal int GetFieldNo()
        {
            int result;
            if (FFieldNo > 0)
            {
                result = FFieldNo;
            }
            else
            {
                result = Index + 1;
            }
            return result;
        }
        /// <summary>
        /// The parent comes from the owning TFieldDefs. Top-level defs get whatever ParentDef that
        /// collection holds.
        /// </summary>
        internal TFieldDef GetParentDef()
        {
            TFieldDef result = ((Collection as TFieldDefs)).ParentDef;
            return result;
        }
        internal bool GetRequired()
        {
            bool result = (Attributes & TFieldAttributes.faRequired) != 0;
            return result;
        }
        /// <summary>
        /// With children and no explicit size, the child count stands in. An ADT def with three
        /// children and FSize 0 reports Size 3.
        /// </summary>
        internal int GetSize()
        {
            int result;
            if (HasChildDefs() && FSize == 0)
            {
                result = FChildDefs.Count;
            }
            else
            {
                result = FSize;
            }
            return result;
        }
        /// <summary>
        /// Loads a streamed Required flag into faRequired. DefineProperties registers it without a
        /// writer, so it is read but never written back.
        /// </summary>
        internal void ReadRequired(TReader Reader)
        {
            SetRequired(Reader.ReadBoolean());
        }
        /// <summary>
        /// Every attribute change, including SetRequired, notifies the owning collection through
        /// Changed(false).
        /// </summary>
        internal void SetAttributes(TFieldAttributes Value)
        {
            FAttributes = Value;
            base.Changed(false);
        }
        /// <summary>
        /// Copies the given defs into the lazily created child collection instead of taking
        /// ownership of Value.
        /// </summary>
        internal void SetChildDefs(TFieldDefs Value)
        {
            ((ChildDefs as TCollection)).Assign(Value);
        }
        internal void SetDataType(TFieldType Value)
        {
            FDataType = Value;
            FPrecision = 0;
            // Changing the type discards the old precision and takes the default size for the new
            // type from Db.TypeSizes, indexed by the type's ordinal.
            FSize = Db.TypeSizes[((int)Value)];
            base.Changed(false);
        }
        internal void SetPrecision(int Value)
        {
            FPrecision = Value;
            base.Changed(false);
        }
        /// <summary>
        /// Goes through the Attributes setter, so toggling Required also triggers Changed.
        /// </summary>
        internal void SetRequired(bool Value)
        {
            if (Value)
            {
                Attributes |= TFieldAttributes.faRequired;
            }
            else
            {
                Attributes = Attributes & ~TFieldAttributes.faRequired;
            }
        }
        internal void SetSize(int Value)
        {
            // A structured def with children ignores new sizes unless it is an array, whose Size
            // is its element count.
            if (!HasChildDefs() || DataType == TFieldType.ftArray)
            {
                FSize = Value;
                base.Changed(false);
                // After storing the size, the resolved field class checks it through
                // CheckTypeSize. A def with no field class or a zero Size skips the check.
                TField.FieldClass tmp = FieldClass;
                if (tmp != null && Size != 0)
                {
                    tmp.CheckTypeSize(Size);
                }
            }
        }
        protected internal override void DefineProperties(TFiler Filer)
        {
            base.DefineProperties(Filer);
            // Registers the legacy Required stream property with a reader only, so old streams
            // load into Attributes.
            Filer.DefineProperty("Required", ReadRequired, null, false);
        }
        /// <summary>
        /// The Disposed_ guard makes repeated calls harmless. Child defs are freed after the base
        /// teardown, and the field is set back to the nulled local.
        /// </summary>
        public override void Destroy()
        {
            if (!Disposed_)
            {
                base.Destroy();
                object obj = FChildDefs;
                SysUtils.FreeAndNil(ref obj);
                FChildDefs = obj as TFieldDefs;
                Disposed_ = true;
            }
        }
        /// <summary>
        /// Creating a child goes through ChildDefs, so the child collection is allocated if absent.
        /// </summary>
        public TFieldDef AddChild()
        {
            TFieldDef result = ChildDefs.AddFieldDef();
            return result;
        }
        /// <summary>
        /// Copies a whole def, children included, recursively. The owning collection's updates are
        /// batched so listeners see one change. DataType is assigned before Size and Precision
        /// because SetDataType resets both.
        /// </summary>
        public override void Assign(System.MarshalByRefObject Source)
        {
            if (Source is TFieldDef)
            {
                if (Collection != null)
                {
                    Collection.BeginUpdate();
                }
                try
                {
                    TFieldDef SourceFieldDef = (Source as TFieldDef);
                    Name = SourceFieldDef.Name;
                    DataType = SourceFieldDef.DataType;
                    Size = SourceFieldDef.Size;
                    Precision = SourceFieldDef.Precision;
                    Attributes = SourceFieldDef.Attributes;
                    InternalCalcField = SourceFieldDef.InternalCalcField;
                    // Existing children are cleared first so the copy does not append to stale
                    // defs.
                    if (HasChildDefs())
                    {
                        ChildDefs.Clear();
                    }
                    if (SourceFieldDef.HasChildDefs())
                    {
                        int childCount = SourceFieldDef.ChildDefs.Count;
                        for (int I = 0; I < childCount; I++)
                        {
                            // Each new child copies its source counterpart through this same
                            // Assign, so nesting of any depth is reproduced.
                            TFieldDef def = AddChild();
                            def.Assign(SourceFieldDef.ChildDefs[I]);
                        }
                    }
                }
                finally
                {
                    if (Collection != null)
                    {
                        Collection.EndUpdate();
                    }
                }
            }
            else
            {
                base.Assign(Source);
            }
        }
        /// <summary>
        /// Builds the field for this def and, when CreateChildren is set, recurses into child defs
        /// so ADT and array fields get their nested fields under the new parent. Child fields get a
        /// null owner and attach only through ParentField.
        /// </summary>
        public TField CreateField(System.ComponentModel.Component Owner, [DefaultParameterValue(null)] TObjectField ParentField, [In] [DefaultParameterValue("")] string FieldName, [DefaultParameterValue(true)] bool CreateChildren)
        {
            int i;
            TField result = CreateFieldComponent((Owner), ParentField, (FieldName));
            if (CreateChildren && HasChildDefs())
            {
                // An array def keeps one element def in ChildDefs[0] and instantiates it once per
                // element.
                if (DataType == TFieldType.ftArray)
                {
                    int ArraySize;
                    // With SparseArrays on the data set only a single element field is built.
                    // Otherwise Size elements are built.
                    if ((Collection as TFieldDefs).DataSet.SparseArrays)
                    {
                        ArraySize = 1;
                    }
                    else
                    {
                        ArraySize = Size;
                    }
                    for (i = 0; i < ArraySize; i++)
                    {
                        // Element fields are named parent name plus index. An array field "Scores"
                        // with Size 3 yields Scores[0], Scores[1] and Scores[2], all from the same
                        // child def.
                        ChildDefs[0].CreateField(null, (result as TObjectField), SysUtils.Format("%s[%d]", new object[] {result.FieldName, i}), true);
                    }
                }
                else
                {
                    int childCount = ChildDefs.Count;
                    for (i = 0; i < childCount; i++)
                    {
                        // An empty name makes each child field take its def's own Name.
                        ChildDefs[i].CreateField(null, (result as TObjectField), "", true);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Tests for children without creating the collection, unlike reading ChildDefs.
        /// </summary>
        public bool HasChildDefs()
        {
            bool result = FChildDefs != null && FChildDefs.Count > 0;
            return result;
        }
        [Browsable(false)]
        public TField.FieldClass FieldClass
        {
            get
            {
                TField.FieldClass result = GetFieldClass();
                return result;
            }
        }
        public int FieldNo
        {
            get
            {
                int result = GetFieldNo();
                return result;
            }
            set
            {
                FFieldNo = value;
            }
        }
        /// <summary>
        /// Pairs by name with FieldNo and reports false for every def.
        /// </summary>
        public bool stored_FieldNo()
        {
            bool result = false;
            return result;
        }
        [Browsable(false)]
        public bool InternalCalcField
        {
            get
            {
                bool result = FInternalCalcField;
                return result;
            }
            set
            {
                FInternalCalcField = value;
            }
        }
        [Browsable(false)]
        public TFieldDef ParentDef
        {
            get
            {
                TFieldDef result = GetParentDef();
                return result;
            }
        }
        [Browsable(false)]
        public bool Required
        {
            get
            {
                bool result = GetRequired();
                return result;
            }
            set
            {
                SetRequired(value);
            }
        }
        [DefaultValue((short) 0)]
        [Browsable(true)]
        public TFieldAttributes Attributes
        {
            get
            {
                TFieldAttributes result = FAttributes;
                return result;
            }
            set
            {
                SetAttributes(value);
            }
        }
        /// <summary>
        /// Reading this property allocates the child collection. Assigning it copies the given
        /// defs.
        /// </summary>
        public TFieldDefs ChildDefs
        {
            get
            {
                TFieldDefs result = GetChildDefs();
                return result;
            }
            set
            {
                SetChildDefs(value);
            }
        }
        /// <summary>
        /// Uses HasChildDefs so asking whether ChildDefs is stored never allocates an empty
        /// collection.
        /// </summary>
        public bool stored_ChildDefs()
        {
            bool result = HasChildDefs();
            return result;
        }
        [DefaultValue((short) 0)]
        [Browsable(true)]
        public TFieldType DataType
        {
            get
            {
                TFieldType result = FDataType;
                return result;
            }
            set
            {
                SetDataType(value);
            }
        }
        [DefaultValue(0)]
        [Browsable(true)]
        public int Precision
        {
            get
            {
                int result = FPrecision;
                return result;
            }
            set
            {
                SetPrecision(value);
            }
        }
        [DefaultValue(0)]
        [Browsable(true)]
        public int Size
        {
            get
            {
                int result = GetSize();
                return result;
            }
            set
            {
                SetSize(value);
            }
        }
        /// <summary>
        /// Forces the Db unit's class constructor to run before this type is used, so its shared
        /// tables such as TypeSizes are set up first.
        /// </summary>
        static TFieldDef()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Db).TypeHandle);
        }
        public TFieldDef(TCollection Collection) : base(Collection)
        {
        }
    }
    [TUnitName("Elrevia.Vcl.Db")]
    public partial class TDataSetDesigner : System.IDisposable
    {
        /// <summary>
        /// Remembers whether BeginDesign found the data set open, so EndDesign reopens it only in
        /// that case.
        /// </summary>
        internal bool FSaveActive;
        protected internal bool Disposed_;
        /// <summary>
        /// Links itself into the data set's FDesigner slot. Dispose clears that slot.
        /// </summary>
        public TDataSetDesigner(TDataSet DataSet)
        {
            FDataSet = DataSet;
            FDataSet.FDesigner = this;
        }
        /// <summary>
        /// Detaches from the data set once. Later calls do nothing because of Disposed_.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                FDataSet.FDesigner = null;
                Disposed_ = true;
            }
        }
        /// <summary>
        /// Moves an open data set to dsInactive before closing its cursor, so design changes happen
        /// on a closed data set.
        /// </summary>
        public void BeginDesign()
        {
            FSaveActive = FDataSet.Active;
            if (FSaveActive)
            {
                FDataSet.SetState(TDataSetState.dsInactive);
                FDataSet.CloseCursor();
            }
        }
        public virtual void DataEvent(TDataEvent Event, object Info)
        {
        }
        /// <summary>
        /// Reopens the cursor and returns to dsBrowse only when BeginDesign closed it. If reopening
        /// throws, the data set is put back to inactive and closed before the exception propagates.
        /// </summary>
        public void EndDesign()
        {
            if (FSaveActive)
            {
                try
                {
                    FDataSet.OpenCursor(false);
                    FDataSet.SetState(TDataSetState.dsBrowse);
                }
                catch (Exception E)
                {
                    object x = E is RuntimeWrappedException ? ((RuntimeWrappedException) E).WrappedException : E;
                    Elrevia.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = x;
                    FDataSet.SetState(TDataSetState.dsInactive);
                    FDataSet.CloseCursor();
                    throw;
                }
            }
            FSaveActive = false;
        }
        [Browsable(false)]
        public TDataSet DataSet
        {
            get
            {
                TDataSet result = FDataSet;
                return result;
            }
        }
        /// <summary>
        /// These helpers forward object identity, class and dispatch queries to TObjectHelper with
        /// this instance or the class reference.
        /// </summary>
        public void Free() { TObjectHelper.Free((this)); }
        [return: TAliasType(typeof(ObjectClassType))]
        public ObjectClassType ClassType() { return TObjectHelper.ClassType((this)); }
        [TMethod(4u)]
        public static string ClassName(TDataSetDesigner.DataSetDesignerClass Self)
        {
            return TObjectHelper.ClassName((Self));
        }
        [TMethod(4u)]
        public static bool ClassNameIs(TDataSetDesigner.DataSetDesignerClass Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs((Self), Name);
        }
        [TMethod(4u)]
        [return: TAliasType(typeof(ObjectClassType))]
        public static ObjectClassType ClassParent(TDataSetDesigner.DataSetDesignerClass Self)
        {
            return TObjectHelper.ClassParent((Self));
        }
        [TMethod(4u)]
        public static System.Type ClassInfo(TDataSetDesigner.DataSetDesignerClass Self)
        {
            return TObjectHelper.ClassInfo((Self));
        }
        [TMethod(4u)]
        public static bool InheritsFrom(TDataSetDesigner.DataSetDesignerClass Self, ObjectClassType AClass)
        {
            return TObjectHelper.InheritsFrom((Self), (AClass));
        }
        [TMethod(4u)]
        public static System.Reflection.MemberInfo MethodAddress(TDataSetDesigner.DataSetDesignerClass Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress((Self), AName);
        }
        [TMethod(4u)]
        public static string MethodName(TDataSetDesigner.DataSetDesignerClass Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName((Self), (ACode));
        }
        public object FieldAddress([In] string AName)
        {
            object result = TObjectHelper.FieldAddress((this), AName);
            return result;
        }
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch((this), ref (Message));
        }
        /// <summary>
        /// Makes sure the Db unit's static setup runs before the designer is used.
        /// </summary>
        static TDataSetDesigner()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Db).TypeHandle);
        }
    }
    [TUnitName("Elrevia.Vcl.Db")]
    public partial class TLookupList : TObjectList
    {
        /// <summary>
        /// Wraps the pair in a new entry. Whether the list frees entries follows the ownership flag
        /// given to the constructor.
        /// </summary>
        public void Add([In] [Variant] object AKey, [In] [Variant] object AValue)
        {
            TLookupListEntry lookupListEntry = new TLookupListEntry((AKey), (AValue));
            base.Add((lookupListEntry));
        }
        static TLookupList()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Db).TypeHandle);
        }
        public TLookupList()
        {
        }
        public TLookupList(bool AOwnsObjects) : base(AOwnsObjects)
        {
        }
    }
    [TUnitName("Elrevia.Vcl.Db")]
    public partial class TLookupListEntry
    {
        /// <summary>
        /// Key and Value are held as plain objects with no type checks, and the properties read and
        /// write them unchanged.
        /// </summary>
        internal object FKey;
        internal object FValue;
        public TLookupListEntry([In] [Variant] object AKey, [In] [Variant] object AValue)
        {
            FKey = (AKey);
            FValue = (AValue);
        }
        [Browsable(false)]
        [Variant]
        public object Key
        {
            [return: Variant]
            get
            {
                object result = FKey;
                return result;
            }
            [param: Variant]
            set
            {
                FKey = value;
            }
        }
        [Browsable(false)]
        [Variant]
        public object Value
        {
            [return: Variant]
            get
            {
                object result = FValue;
                return result;
            }
            [param: Variant]
            set
            {
                FValue = value;
            }
        }
        public void Free() { TObjectHelper.Free((this)); }
        [return: TAliasType(typeof(ObjectClassType))]
        public ObjectClassType ClassType() { return TObjectHelper.ClassType((this)); }
        [TMethod(4u)]
        public static string ClassName(TLookupListEntry.LookupEntryClass Self)
        {
            return TObjectHelper.ClassName((Self));
        }
        [TMethod(4u)]
        public static bool ClassNameIs(TLookupListEntry.LookupEntryClass Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs((Self), Name);
        }
        [TMethod(4u)]
        [return: TAliasType(typeof(ObjectClassType))]
        public static ObjectClassType ClassParent(TLookupListEntry.LookupEntryClass Self)
        {
            return TObjectHelper.ClassParent((Self));
        }
        [TMethod(4u)]
        public static System.Type ClassInfo(TLookupListEntry.LookupEntryClass Self)
        {
            return TObjectHelper.ClassInfo((Self));
        }
        [TMethod(4u)]
        public static bool InheritsFrom(TLookupListEntry.LookupEntryClass Self, ObjectClassType AClass)
        {
            return TObjectHelper.InheritsFrom((Self), (AClass));
        }
        [TMethod(4u)]
        public static System.Reflection.MemberInfo MethodAddress(TLookupListEntry.LookupEntryClass Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress((Self), AName);
        }
        [TMethod(4u)]
        public static string MethodName(TLookupListEntry.LookupEntryClass Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName((Self), (ACode));
        }
        public object FieldAddress([In] string AName)
        {
            object result = TObjectHelper.FieldAddress((this), AName);
            return result;
        }
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch((this), ref (Message));
        }
        static TLookupListEntry()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Db).TypeHandle);
        }
    }
    [TUnitName("Elrevia.Vcl.Db")]
    public abstract partial class TFlatList : TStringList
    {
        /// <summary>
        /// While true, any change to the list is rejected by ListChanging. It is cleared only for
        /// the duration of Update.
        /// </summary>
        internal bool FLocked;
        /// <summary>
        /// Marks the list as built. Setting Updated to false makes the next lookup, count or
        /// indexed read rebuild it.
        /// </summary>
        internal bool FUpdated;
        protected internal abstract void UpdateList();
        /// <summary>
        /// Wired to OnChanging in the constructor. Outside a rebuild it raises the
        /// read-only-property database error for this data set.
        /// </summary>
        protected internal void ListChanging(object Sender)
        {
            if (Locked)
            {
                Db.DatabaseError(Elrevia.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(Elrevia.Vcl.Units.RTLConsts), "Elrevia.Vcl.RTLConsts:SReadOnlyProperty"), DataSet);
            }
        }
        /// <summary>
        /// Rebuilds the list if stale, then looks the name up. With MustExist a miss raises the
        /// not-found error for the data set. Otherwise a miss returns null.
        /// </summary>
        protected internal object FindItem([In] string Name, bool MustExist)
        {
            if (!Updated)
            {
                this.Update();
            }
            int index = this.IndexOf(Name);
            object result;
            if (index > -1)
            {
                result = this.GetObject((index));
            }
            else
            {
                if (MustExist)
                {
                    Db.DatabaseErrorFmt(Elrevia.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(Elrevia.Vcl.Units.DBConsts), "Elrevia.Vcl.DBConsts:SFieldNotFound"), new object[1] {Name}, DataSet);
                }
                result = null;
            }
            return result;
        }
        /// <summary>
        /// Even the count triggers a rebuild, so callers never see a stale or empty list.
        /// </summary>
        protected internal override int GetCount()
        {
            if (!Updated)
            {
                this.Update();
            }
            int result = base.GetCount();
            return result;
        }
        /// <summary>
        /// Virtual so a subclass can add its own staleness test on top of the stored flag.
        /// </summary>
        protected internal virtual bool GetUpdated()
        {
            bool result = FUpdated;
            return result;
        }
        protected internal bool Updated
        {
            get
            {
                bool result = this.GetUpdated();
                return result;
            }
            set
            {
                FUpdated = value;
            }
        }
        protected internal bool Locked
        {
            get
            {
                bool result = FLocked;
                return result;
            }
            set
            {
                FLocked = value;
            }
        }
        /// <summary>
        /// Starts locked and not updated, so the first lookup builds the list.
        /// </summary>
        public TFlatList(TDataSet ADataSet)
        {
            FDataSet = ADataSet;
            base.OnChanging = this.ListChanging;
            FLocked = true;
        }
        /// <summary>
        /// Rebuilds the entries: unlock, batch, clear, let the subclass refill, then mark updated.
        /// The finally block always re-locks, even if UpdateList throws. In that case FUpdated
        /// stays false and the next access tries again.
        /// </summary>
        public void Update()
        {
            if (!Updated)
            {
                // Unlocking must come before Clear, or the OnChanging handler would reject the
                // rebuild's own edits.
                Locked = false;
                base.BeginUpdate();
                try
                {
                    this.Clear();
                    UpdateList();
                    FUpdated = true;
                }
                finally
                {
                    base.EndUpdate();
                    Locked = true;
                }
            }
        }
        [Browsable(false)]
        public TDataSet DataSet
        {
            get
            {
                TDataSet result = FDataSet;
                return result;
            }
        }
        static TFlatList()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Db).TypeHandle);
        }
    }
    [TUnitName("Elrevia.Vcl.Db")]
    public partial class TFieldList : TFlatList
    {
        /// <summary>
        /// Ensures the list is current before the indexed read, so indexes match the data set's
        /// present fields.
        /// </summary>
        internal TField GetField(int Index)
        {
            if (!Updated)
            {
                this.Update();
            }
            TField result = (base.get_Objects(Index) as TField);
            return result;
        }
        /// <summary>
        /// Fills from the data set's field collection, descending into object fields.
        /// </summary>
        protected internal override void UpdateList()
        {
            FillFieldList((this), DataSet.FFields);
        }
        /// <summary>
        /// Raises the not-found database error when no entry has this name.
        /// </summary>
        public TField FieldByName([In] string Name)
        {
            TField result = ((TField)(FindItem(Name, true)));
            return result;
        }
        /// <summary>
        /// Same lookup as FieldByName but returns null on a miss.
        /// </summary>
        public TField Find([In] string Name)
        {
            TField result = ((TField)(FindItem(Name, false)));
            return result;
        }
        [Browsable(false)]
        public TField this[int Index]
        {
            get
            {
                TField result = GetField(Index);
                return result;
            }
        }
        static TFieldList()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Db).TypeHandle);
        }
        public TFieldList(TDataSet ADataSet) : base(ADataSet)
        {
        }
        /// <summary>
        /// Depth-first walk: each field is added under its FullName, then ADT and array fields add
        /// their owned subfields right after themselves. A nested field is therefore found by its
        /// full name, and parents precede their children in index order.
        /// </summary>
        private static void FillFieldList([In] TFieldList Self, [In] TFields AFields)
        {
            TField Field;
            int fieldCount = (AFields.FList as TList).Count;
            for (int I = 0; I < fieldCount; I++)
            {
                Field = AFields[I];
                Self.AddObject((Field).FullName, (Field));
                switch (Field.DataType)
                {
                    case TFieldType.ftADT:
                    case TFieldType.ftArray:
                    {
                        FillFieldList((Self), ((Field as TObjectField)).FOwnedFields);
                    }
                    break;
                }
            }
        }
    }
    [TUnitName("Elrevia.Vcl.Db")]
    public partial class TCheckConstraints : TCollection
    {
        /// <summary>
        /// Returned by GetOwner, so the collection reports whichever object it was created for.
        /// </summary>
        internal System.MarshalByRefObject FOwner;
        internal TCheckConstraint GetItem(int Index)
        {
            TCheckConstraint result = (base.GetItem((Index)) as TCheckConstraint);
            return result;
        }
        internal void SetItem(int Index, TCheckConstraint Value)
        {
            base.SetItem((Index), Value);
        }
        protected internal override System.MarshalByRefObject GetOwner()
        {
            System.MarshalByRefObject result = FOwner;
            return result;
        }
        /// <summary>
        /// Fixes the item class so Add and indexed access always produce TCheckConstraint items.
        /// </summary>
        public TCheckConstraints(System.MarshalByRefObject Owner) : base(TCheckConstraint.CheckConstraintClass.fs)
        {
            FOwner = Owner;
        }
        public TCheckConstraint Add()
        {
            TCheckConstraint result = base.Add() as TCheckConstraint;
            return result;
        }
        [Browsable(false)]
        public TCheckConstraint this[int Index]
        {
            get
            {
                TCheckConstraint result = GetItem(Index);
                return result;
            }
            set
            {
                SetItem(Index, value);
            }
        }
        static TCheckConstraints()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Db).TypeHandle);
        }
    }
    [TUnitName("Elrevia.Vcl.Db")]
    public partial class TCheckConstraint : TCollectionItem
    {
        internal string FImportedConstraint;
        internal string FCustomConstraint;
        internal string FErrorMessage;
        internal bool FFromDictionary;
        /// <summary>
        /// Each string setter stores the value and raises Changed(true) only when the comparison
        /// call on old and new values returns nonzero, so reassigning the same text fires no
        /// notification.
        /// </summary>
        internal void SetImportedConstraint([In] string Value)
        {
            if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(ImportedConstraint, Value) != 0)
            {
                FImportedConstraint = Value;
                Changed(true);
            }
        }
        internal void SetCustomConstraint([In] string Value)
        {
            if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(CustomConstraint, Value) != 0)
            {
                FCustomConstraint = Value;
                Changed(true);
            }
        }
        internal void SetErrorMessage([In] string Value)
        {
            if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(ErrorMessage, Value) != 0)
            {
                FErrorMessage = Value;
                Changed(true);
            }
        }
        /// <summary>
        /// Prefers the imported constraint, falls back to the custom one, and uses the base
        /// collection-item name only when both compare equal to the empty string.
        /// </summary>
        protected internal override string GetDisplayName()
        {
            string result = ImportedConstraint;
            if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(result, "") == 0)
            {
                result = CustomConstraint;
            }
            if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(result, "") == 0)
            {
                result = base.GetDisplayName();
            }
            return result;
        }
        /// <summary>
        /// Copies the three constraint strings through their setters, so each one that differs
        /// raises Changed. FromDictionary is not copied.
        /// </summary>
        public override void Assign(System.MarshalByRefObject Source)
        {
            if (Source is TCheckConstraint)
            {
                ImportedConstraint = (((Source as TCheckConstraint))).ImportedConstraint;
                CustomConstraint = (((Source as TCheckConstraint))).CustomConstraint;
                ErrorMessage = (((Source as TCheckConstraint))).ErrorMessage;
            }
            else
            {
                base.Assign(Source);
            }
        }
        [Browsable(true)]
        public string CustomConstraint
        {
            get
            {
                string result = FCustomConstraint;
                return result;
            }
            [param: In]
            set
            {
                SetCustomConstraint(value);
            }
        }
        [Browsable(true)]
        public string ErrorMessage
        {
            get
            {
                string result = FErrorMessage;
                return result;
            }
            [param: In]
            set
            {
                SetErrorMessage(value);
            }
        }
        [Browsable(true)]
        public bool FromDictionary
        {
            get
            {
                bool result = FFromDictionary;
                return result;
            }
            set
            {
                FFromDictionary = value;
            }
        }
        [Browsable(true)]
        public string ImportedConstraint
        {
            get
            {
                string result = FImportedConstraint;
                return result;
            }
            [param: In]
            set
            {
                SetImportedConstraint(value);
            }
        }
        static TCheckConstraint()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Db).TypeHandle);
        }
        public TCheckConstraint(TCollection Collection) : base(Collection)
        {
        }
    }
}
