/*
 * Declares the option, setup, token and type enumerations used by the Rave reporting units, and
 * two callback delegates. Each set-style enum pairs with an element enum, and element ordinal n
 * becomes bit 1 << n in the set. It also declares TRpComponent, a component base class. Most of
 * its members forward to static helpers in Elrevia.Vcl and Elrevia.Delphi and pass the instance
 * itself, so naming, ownership, streaming and notification behaviour lives in those helpers.
 * Protected virtual methods are paired with explicit interface implementations that call them, and
 * static constructors chain so that RpDefine's initialisation runs before TRpComponent is used.
 */
namespace Taldara.Rave
{
    /// <summary>
    /// Element enum for single system options, ordinals 0 to 6. A value here names a position, and
    /// TSystemOptions holds the matching bit, so soShowStatus (ordinal 2) corresponds to flag 4.
    /// </summary>
    [Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RpDefine")]
    public enum TSystemOption : byte
    {
        soUseFiler = 0,
        soWaitForOK = 1,
        soShowStatus = 2,
        soAllowPrintFromPreview = 3,
        soAllowSaveFromPreview = 4,
        soPreviewModal = 5,
        soNoGenerate = 6,
    }

    /// <summary>
    /// Set form of TSystemOption: each flag is 1 shifted left by the ordinal of the same-named
    /// element, so options combine with bitwise OR. For example, soUseFiler | soPreviewModal = 1 +
    /// 32 = 33. The highest bit is 64, so the whole set fits in a byte.
    /// </summary>
    [System.Serializable]
    [System.Flags]
    [Elrevia.Delphi.TSetElementTypeAttribute(typeof(TSystemOption))]
    [Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RpDefine")]
    public enum TSystemOptions : byte
    {
        soUseFiler = 1,
        soWaitForOK = 2,
        soShowStatus = 4,
        soAllowPrintFromPreview = 8,
        soAllowSaveFromPreview = 16,
        soPreviewModal = 32,
        soNoGenerate = 64,
    }

    /// <summary>
    /// Element enum for setup permissions with nine ordinals, 0 to 8. Nine members are one more
    /// than a byte can hold as bits, which is why the set type below is wider.
    /// </summary>
    [Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RpDefine")]
    public enum TSystemSetup : byte
    {
        ssAllowSetup = 0,
        ssAllowCopies = 1,
        ssAllowCollate = 2,
        ssAllowDuplex = 3,
        ssAllowDestPreview = 4,
        ssAllowDestPrinter = 5,
        ssAllowDestFile = 6,
        ssAllowPrinterSetup = 7,
        ssAllowPreviewSetup = 8,
    }

    /// <summary>
    /// Backed by ushort because ssAllowPreviewSetup, ordinal 8, maps to 1 &lt;&lt; 8 = 256, which
    /// is outside the byte range. For example, ssAllowCopies | ssAllowDestPrinter = 2 + 32 = 34;
    /// test a permission with (value &amp; flag) != 0.
    /// </summary>
    [System.Serializable]
    [Elrevia.Delphi.TSetElementTypeAttribute(typeof(TSystemSetup))]
    [Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RpDefine")]
    [System.Flags]
    public enum TSystemSetups : ushort
    {
        ssAllowSetup = 1,
        ssAllowCopies = 2,
        ssAllowCollate = 4,
        ssAllowDuplex = 8,
        ssAllowDestPreview = 16,
        ssAllowDestPrinter = 32,
        ssAllowDestFile = 64,
        ssAllowPrinterSetup = 128,
        ssAllowPreviewSetup = 256,
        /// <summary>The setup dialog before printing: the name some callers give ssAllowSetup.</summary>
        SystemSetupDialog = ssAllowSetup,
    }

    /// <summary>
    /// Plain enum, not a flags set. tjCenter is 0, so default(TTabJustify) and a zero-initialised
    /// field both read as tjCenter.
    /// </summary>
    [Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RpDefine")]
    public enum TTabJustify : byte
    {
        tjCenter = 0,
        tjLeft = 1,
        tjRight = 2,
        tjBlock = 3,
        tjNone = 4,
    }

    /// <summary>
    /// Tag kinds with ordinals 0 to 6; a zeroed value reads as tkProject. TTypeKind reuses the tk
    /// prefix for unrelated names such as tkPointer, so qualify members with their type name.
    /// </summary>
    [Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvProj")]
    public enum TTagKind : byte
    {
        tkProject = 0,
        tkExport = 1,
        tkDataView = 2,
        tkPage = 3,
        tkReport = 4,
        tkReportPage = 5,
        tkDataObject = 6,
    }

    /// <summary>
    /// Only DataResult is passed by ref, so an assignment to it inside a handler is what the
    /// invoker sees after the call. The other arguments are copies, and reassigning them in the
    /// handler has no effect outside it.
    /// </summary>
    [Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvDirectDataView")]
    public delegate void TTimeoutEvent(TRaveDataSystem DataSystem, int Counter, int Timeout, int EventType, [System.Runtime.InteropServices.In] string Connection, bool First, ref TRaveDataResult DataResult);

    /// <summary>
    /// Token categories with ordinals 0 to 6; a zeroed value reads as ttID. TTokenTypeSet holds the
    /// bit forms.
    /// </summary>
    [Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvLEDefine")]
    public enum TTokenType : byte
    {
        ttID = 0,
        ttString = 1,
        ttInteger = 2,
        ttFloat = 3,
        ttCurrency = 4,
        ttOperator = 5,
        ttEOF = 6,
    }

    /// <summary>
    /// Bit for each token type is 1 &lt;&lt; ordinal; for example, ttInteger | ttFloat | ttCurrency
    /// = 4 + 8 + 16 = 28, a mask covering the three numeric kinds. ttEOF at 64 is the top bit, so
    /// the set fits in a byte.
    /// </summary>
    [System.Serializable]
    [System.Flags]
    [Elrevia.Delphi.TSetElementTypeAttribute(typeof(TTokenType))]
    [Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvLEDefine")]
    public enum TTokenTypeSet : byte
    {
        ttID = 1,
        ttString = 2,
        ttInteger = 4,
        ttFloat = 8,
        ttCurrency = 16,
        ttOperator = 32,
        ttEOF = 64,
    }

    /// <summary>
    /// Fourteen type kinds, ordinals 0 to 13. TypeKindSet holds their bit forms, and the default
    /// value is tkBoolean.
    /// </summary>
    [Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvLEDefine")]
    public enum TTypeKind : byte
    {
        tkBoolean = 0,
        tkShortint = 1,
        tkByte = 2,
        tkSmallint = 3,
        tkWord = 4,
        tkInteger = 5,
        tkSingle = 6,
        tkDouble = 7,
        tkExtended = 8,
        tkCurrency = 9,
        tkChar = 10,
        tkString = 11,
        tkPointer = 12,
        tkComplex = 13,
    }

    /// <summary>
    /// Structural categories, ordinals 0 to 5; no set form is declared here, so these values are
    /// only used one at a time.
    /// </summary>
    [Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvLEDefine")]
    public enum TTypeStruc : byte
    {
        tsSimple = 0,
        tsEnumerated = 1,
        tsArray = 2,
        tsRecord = 3,
        tsFunction = 4,
        tsClass = 5,
    }

    /// <summary>
    /// Three levels whose ordinals 0, 1, 2 follow declaration order, so ordinal comparisons order
    /// them the same way as listed.
    /// </summary>
    [Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvDefine")]
    public enum TUserLevel : byte
    {
        ulBeginner = 0,
        ulIntermediate = 1,
        ulAdvanced = 2,
    }

    /// <summary>
    /// Eleven value kinds, ordinals 0 to 10, with no flags counterpart; each value names exactly
    /// one kind.
    /// </summary>
    [Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvClass")]
    public enum TValueKind : byte
    {
        vkID = 0,
        vkIndex = 1,
        vkNegIndex = 2,
        vkInteger = 3,
        vkChar = 4,
        vkFloat = 5,
        vkString = 6,
        vkSet = 7,
        vkPropList = 8,
        vkComponentList = 9,
        vkPersistentList = 10,
    }

    /// <summary>
    /// StackData is marked both In and Out and passed by ref, so the callee reads the caller's
    /// object and may replace it. The caller must use the variable's value after the call, not a
    /// copy taken before.
    /// </summary>
    [Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvLEUtil")]
    public delegate ushort TWrdCaller(int Proc, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.Out] ref object StackData, int StackItems);

    /// <summary>
    /// Backed by ushort because tkComplex, ordinal 13, maps to 1 &lt;&lt; 13 = 8192. For example,
    /// tkChar | tkString = 1024 + 2048 = 3072.
    /// </summary>
    [System.Serializable]
    [Elrevia.Delphi.TSetElementTypeAttribute(typeof(TTypeKind))]
    [Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvLEDefine")]
    [System.Flags]
    public enum TypeKindSet : ushort
    {
        tkBoolean = 1,
        tkShortint = 2,
        tkByte = 4,
        tkSmallint = 8,
        tkWord = 16,
        tkInteger = 32,
        tkSingle = 64,
        tkDouble = 128,
        tkExtended = 256,
        tkCurrency = 512,
        tkChar = 1024,
        tkString = 2048,
        tkPointer = 4096,
        tkComplex = 8192,
    }

    [Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RpDefine")]
    public partial class TRpComponent : System.ComponentModel.Component, Elrevia.Vcl.IVclComponent, Elrevia.Vcl.IPersistent
    {
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public partial class RpComponentClass : Elrevia.Delphi.ClassRef
        {
            /// <summary>
            /// Class-reference object for TRpComponent: it can create instances and is passed as
            /// Self to the static class-level methods further down.
            /// </summary>
            public RpComponentClass() : base()
            {
                // Recording TRpComponent's type handle is what ties this reference to the type it
                // stands for; helpers that resolve a ClassRef to a type rely on this field.
                FInstanceTypeHandle = typeof(Taldara.Rave.TRpComponent).TypeHandle;
            }

            /// <summary>
            /// Builds the single shared class reference, then forces TRpComponent's static
            /// constructor to run, which in turn runs RpDefine's. Using the class reference
            /// therefore guarantees that both types are initialised.
            /// </summary>
            static RpComponentClass()
            {
                // The shared instance is assigned before TRpComponent's static constructor runs,
                // so code reached from that constructor already finds it set.
                sharedInstance = new Taldara.Rave.TRpComponent.RpComponentClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.TRpComponent).TypeHandle);
            }

            /// <summary>
            /// Virtual factory: builds a TRpComponent with the given owner through the public
            /// constructor. Overriding it in a derived class reference lets generic creation code
            /// produce the derived type.
            /// </summary>
            public virtual object CreateInstance([System.Runtime.InteropServices.In] System.ComponentModel.Component AOwner)
            {
                return new Taldara.Rave.TRpComponent(AOwner);
            }

            /// <summary>
            /// Hands registration of the class and program identifiers to the component helper;
            /// Register chooses between adding and removing.
            /// </summary>
            protected internal virtual void UpdateRegistry(bool Register, [System.Runtime.InteropServices.In] string ClassID, [System.Runtime.InteropServices.In] string ProgID)
            {
                Elrevia.Vcl.TComponentHelper.UpdateRegistry(this, Register, ClassID, ProgID);
            }
        }
        
        /// <summary>
        /// The body is empty, so assigning Version leaves FVersion unchanged.
        /// </summary>
        protected internal void SetVersion([System.Runtime.InteropServices.In] string Value)
        {
        }
        
        /// <summary>
        /// Owner-taking constructor: helper setup runs first, attaching the component to AOwner,
        /// and only then is FVersion filled in.
        /// </summary>
        public TRpComponent([System.Runtime.InteropServices.In] System.ComponentModel.Component AOwner) : base()
        {
            // Must run before anything else touches helper-managed state such as Name, Tag or the
            // owner link.
            Elrevia.Vcl.TComponentHelper.Create(this, AOwner);
            FVersion = "7.5.2 (VCL11)";
        }
        
        /// <summary>
        /// The getter returns the value stored by the constructor; the setter goes through
        /// SetVersion.
        /// </summary>
        public string Version
        {
            get
            {
                return FVersion;
            }
            set
            {
                SetVersion(value);
            }
        }
        
        /// <summary>
        /// Always returns false, for every instance.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        public bool stored_Version()
        {
            return false;
        }

        /// <summary>
        /// Name is not stored on this class; it is read through the component helper.
        /// </summary>
        [return: Elrevia.Delphi.TComponentName]
        protected internal string GetName()
        {
            return Elrevia.Vcl.TComponentHelper.GetName(this);
        }

        /// <summary>
        /// Public accessor pair for Name: it routes to GetName, and set_Name routes to the virtual
        /// SetName.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        [return: Elrevia.Delphi.TComponentName]
        public string get_Name()
        {
            return GetName();
        }

        /// <summary>
        /// Virtual, so a subclass can validate or react to renaming; the accessors and the
        /// interface method below all reach this override.
        /// </summary>
        protected internal virtual void SetName([System.Runtime.InteropServices.In][Elrevia.Delphi.TComponentName] string NewName)
        {
            Elrevia.Vcl.TComponentHelper.SetName(this, NewName);
        }

        /// <summary>
        /// Explicit interface implementation that only forwards to the virtual method. A call made
        /// through IVclComponent therefore also runs any subclass override; the same pattern
        /// repeats for each explicit member below.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        void Elrevia.Vcl.IVclComponent.SetName([System.Runtime.InteropServices.In][Elrevia.Delphi.TComponentName] string NewName)
        {
            SetName(NewName);
        }

        /// <summary>
        /// Goes through the virtual SetName rather than straight to the helper, so overrides are
        /// honoured here as well.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        public void set_Name([System.Runtime.InteropServices.In][Elrevia.Delphi.TComponentName] string NewName)
        {
            SetName(NewName);
        }
        
        /// <summary>
        /// Whether Name should be stored is decided entirely by the helper for this instance.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        public bool stored_Name()
        {
            return Elrevia.Vcl.TComponentHelper.stored_Name(this);
        }

        /// <summary>
        /// Tag has no field in this class; its value, marked as a Variant, is held and returned by
        /// the helper.
        /// </summary>
        [return: Elrevia.Vcl.Variant]
        protected internal object GetTag()
        {
            return Elrevia.Vcl.TComponentHelper.GetTag(this);
        }

        /// <summary>
        /// Browsable property that passes both get and set through GetTag and SetTag, so the
        /// helper's storage is the only copy.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [Elrevia.Vcl.Variant]
        public object Tag
        {
            [return: Elrevia.Vcl.Variant]
            get
            {
                return GetTag();
            }

            [param: Elrevia.Vcl.Variant]
            set
            {
                SetTag(value);
            }
        }
        
        /// <summary>
        /// Writes the Variant-marked value through the helper, which is where GetTag reads it back.
        /// </summary>
        protected internal void SetTag([Elrevia.Vcl.Variant] object Value)
        {
            Elrevia.Vcl.TComponentHelper.SetTag(this, Value);
        }

        /// <summary>
        /// Non-virtual and routed to a separate helper entry from SetName, so it does not pass
        /// through a SetName override.
        /// </summary>
        protected internal void ChangeName([System.Runtime.InteropServices.In][Elrevia.Delphi.TComponentName] string NewName)
        {
            Elrevia.Vcl.TComponentHelper.ChangeName(this, NewName);
        }

        /// <summary>
        /// Virtual hook for declaring extra streamed properties on Filer; an override replaces the
        /// helper call unless it calls this base method.
        /// </summary>
        protected internal virtual void DefineProperties([System.Runtime.InteropServices.In] Elrevia.Vcl.TFiler Filer)
        {
            Elrevia.Vcl.TComponentHelper.DefineProperties(this, Filer);
        }

        [System.Runtime.InteropServices.ComVisible(false)]
        void Elrevia.Vcl.IPersistent.DefineProperties([System.Runtime.InteropServices.In] Elrevia.Vcl.TFiler Filer)
        {
            DefineProperties(Filer);
        }

        /// <summary>
        /// Supplies child components to Proc for the given Root through the helper; an override can
        /// change which children are reported.
        /// </summary>
        protected internal virtual void GetChildren([System.Runtime.InteropServices.In] Elrevia.Vcl.TGetChildProc Proc, [System.Runtime.InteropServices.In] System.ComponentModel.Component Root)
        {
            Elrevia.Vcl.TComponentHelper.GetChildren(this, Proc, Root);
        }

        [System.Runtime.InteropServices.ComVisible(false)]
        void Elrevia.Vcl.IVclComponent.GetChildren([System.Runtime.InteropServices.In] Elrevia.Vcl.TGetChildProc Proc, [System.Runtime.InteropServices.In] System.ComponentModel.Component Root)
        {
            GetChildren(Proc, Root);
        }

        /// <summary>
        /// Owner and parent used for children are both worked out by the helper, and each can be
        /// overridden.
        /// </summary>
        protected internal virtual System.ComponentModel.Component GetChildOwner()
        {
            return Elrevia.Vcl.TComponentHelper.GetChildOwner(this);
        }

        [System.Runtime.InteropServices.ComVisible(false)]
        System.ComponentModel.Component Elrevia.Vcl.IVclComponent.GetChildOwner()
        {
            return GetChildOwner();
        }

        protected internal virtual System.ComponentModel.Component GetChildParent()
        {
            return Elrevia.Vcl.TComponentHelper.GetChildParent(this);
        }

        System.ComponentModel.Component Elrevia.Vcl.IVclComponent.GetChildParent()
        {
            return GetChildParent();
        }

        /// <summary>
        /// Returns the owner as a MarshalByRefObject so that it fits the IPersistent contract
        /// implemented below.
        /// </summary>
        protected internal virtual System.MarshalByRefObject GetOwner()
        {
            return Elrevia.Vcl.TComponentHelper.GetOwner(this);
        }

        [System.Runtime.InteropServices.ComVisible(false)]
        System.MarshalByRefObject Elrevia.Vcl.IPersistent.GetOwner()
        {
            return GetOwner();
        }

        /// <summary>
        /// Explicit cast of the helper's result: a non-null object of any other type throws
        /// InvalidCastException, while null passes through unchanged.
        /// </summary>
        protected internal Elrevia.Vcl.TComponentSite GetSiteObject()
        {
            return (Elrevia.Vcl.TComponentSite)Elrevia.Vcl.TComponentHelper.GetSiteObject(this);
        }

        /// <summary>
        /// Signature matches (object, EventArgs), so it can be attached to an EventHandler-typed
        /// event; the work is done by the helper.
        /// </summary>
        protected internal void HandleDisposed([System.Runtime.InteropServices.In] object Sender, [System.Runtime.InteropServices.In] System.EventArgs Args)
        {
            Elrevia.Vcl.TComponentHelper.HandleDisposed(this, Sender, Args);
        }
        
        /// <summary>
        /// Virtual post-load hook reached through IVclComponent.Loaded as well; an override should
        /// call this base method to keep the helper's handling.
        /// </summary>
        protected internal virtual void Loaded()
        {
            Elrevia.Vcl.TComponentHelper.Loaded(this);
        }

        [System.Runtime.InteropServices.ComVisible(false)]
        void Elrevia.Vcl.IVclComponent.Loaded()
        {
            Loaded();
        }

        /// <summary>
        /// Notification of operations on another component; the helper receives this instance, the
        /// other component and the operation kind.
        /// </summary>
        protected internal virtual void Notification([System.Runtime.InteropServices.In] System.ComponentModel.Component AComponent, Elrevia.Vcl.TOperation Operation)
        {
            Elrevia.Vcl.TComponentHelper.Notification(this, AComponent, Operation);
        }

        [System.Runtime.InteropServices.ComVisible(false)]
        void Elrevia.Vcl.IVclComponent.Notification([System.Runtime.InteropServices.In] System.ComponentModel.Component AComponent, Elrevia.Vcl.TOperation Operation)
        {
            Notification(AComponent, Operation);
        }

        protected internal virtual void PaletteCreated()
        {
            Elrevia.Vcl.TComponentHelper.PaletteCreated(this);
        }

        [System.Runtime.InteropServices.ComVisible(false)]
        void Elrevia.Vcl.IVclComponent.PaletteCreated()
        {
            PaletteCreated();
        }

        /// <summary>
        /// Reading and writing of component state both go through the helper with the given reader
        /// or writer, and each is overridable.
        /// </summary>
        protected internal virtual void ReadState([System.Runtime.InteropServices.In] Elrevia.Vcl.TReader Reader)
        {
            Elrevia.Vcl.TComponentHelper.ReadState(this, Reader);
        }

        [System.Runtime.InteropServices.ComVisible(false)]
        void Elrevia.Vcl.IVclComponent.ReadState([System.Runtime.InteropServices.In] Elrevia.Vcl.TReader Reader)
        {
            ReadState(Reader);
        }

        /// <summary>
        /// The Set* flag methods below are non-virtual, so a subclass cannot intercept them; they
        /// write state held by the helper.
        /// </summary>
        protected internal void SetAncestor(bool Value)
        {
            Elrevia.Vcl.TComponentHelper.SetAncestor(this, Value);
        }

        /// <summary>
        /// Carries true as the default value of SetChildren in metadata; callers that honour the
        /// attribute propagate the flag to children when they omit the argument.
        /// </summary>
        protected internal void SetDesigning(bool Value, [System.Runtime.InteropServices.DefaultParameterValue(true)] bool SetChildren)
        {
            Elrevia.Vcl.TComponentHelper.SetDesigning(this, Value, SetChildren);
        }

        protected internal void SetInline(bool Value)
        {
            Elrevia.Vcl.TComponentHelper.SetInline(this, Value);
        }

        protected internal void SetDesignInstance(bool Value)
        {
            Elrevia.Vcl.TComponentHelper.SetDesignInstance(this, Value);
        }

        /// <summary>
        /// Sets the position of Child among this component's children via the helper; Order is
        /// passed unchanged.
        /// </summary>
        protected internal virtual void SetChildOrder([System.Runtime.InteropServices.In] System.ComponentModel.Component Child, int Order)
        {
            Elrevia.Vcl.TComponentHelper.SetChildOrder(this, Child, Order);
        }

        [System.Runtime.InteropServices.ComVisible(false)]
        void Elrevia.Vcl.IVclComponent.SetChildOrder([System.Runtime.InteropServices.In] System.ComponentModel.Component Child, int Order)
        {
            SetChildOrder(Child, Order);
        }

        /// <summary>
        /// Paired hooks around an update; overrides should keep the helper calls so the helper's
        /// bookkeeping stays consistent between the two.
        /// </summary>
        protected internal virtual void Updating()
        {
            Elrevia.Vcl.TComponentHelper.Updating(this);
        }

        [System.Runtime.InteropServices.ComVisible(false)]
        void Elrevia.Vcl.IVclComponent.Updating()
        {
            Updating();
        }

        protected internal virtual void Updated()
        {
            Elrevia.Vcl.TComponentHelper.Updated(this);
        }

        [System.Runtime.InteropServices.ComVisible(false)]
        void Elrevia.Vcl.IVclComponent.Updated()
        {
            Updated();
        }

        /// <summary>
        /// Rename check with the current and proposed names; the helper decides whether the rename
        /// is accepted.
        /// </summary>
        protected internal virtual void ValidateRename([System.Runtime.InteropServices.In] System.ComponentModel.Component AComponent, [System.Runtime.InteropServices.In] string CurName, [System.Runtime.InteropServices.In] string NewName)
        {
            Elrevia.Vcl.TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);
        }

        [System.Runtime.InteropServices.ComVisible(false)]
        void Elrevia.Vcl.IVclComponent.ValidateRename([System.Runtime.InteropServices.In] System.ComponentModel.Component AComponent, [System.Runtime.InteropServices.In] string CurName, [System.Runtime.InteropServices.In] string NewName)
        {
            ValidateRename(AComponent, CurName, NewName);
        }

        /// <summary>
        /// Container and insert checks are virtual so that subclasses can narrow which components
        /// may be placed under this one.
        /// </summary>
        protected internal virtual void ValidateContainer([System.Runtime.InteropServices.In] System.ComponentModel.Component AComponent)
        {
            Elrevia.Vcl.TComponentHelper.ValidateContainer(this, AComponent);
        }

        [System.Runtime.InteropServices.ComVisible(false)]
        void Elrevia.Vcl.IVclComponent.ValidateContainer([System.Runtime.InteropServices.In] System.ComponentModel.Component AComponent)
        {
            ValidateContainer(AComponent);
        }

        protected internal virtual void ValidateInsert([System.Runtime.InteropServices.In] System.ComponentModel.Component AComponent)
        {
            Elrevia.Vcl.TComponentHelper.ValidateInsert(this, AComponent);
        }

        [System.Runtime.InteropServices.ComVisible(false)]
        void Elrevia.Vcl.IVclComponent.ValidateInsert([System.Runtime.InteropServices.In] System.ComponentModel.Component AComponent)
        {
            ValidateInsert(AComponent);
        }

        protected internal virtual void WriteState([System.Runtime.InteropServices.In] Elrevia.Vcl.TWriter Writer)
        {
            Elrevia.Vcl.TComponentHelper.WriteState(this, Writer);
        }

        [System.Runtime.InteropServices.ComVisible(false)]
        void Elrevia.Vcl.IVclComponent.WriteState([System.Runtime.InteropServices.In] Elrevia.Vcl.TWriter Writer)
        {
            WriteState(Writer);
        }
        
        /// <summary>
        /// Public lifetime operations, each a single helper call on this instance.
        /// </summary>
        public void DestroyComponents()
        {
            Elrevia.Vcl.TComponentHelper.DestroyComponents(this);
        }

        public void Destroying()
        {
            Elrevia.Vcl.TComponentHelper.Destroying(this);
        }

        /// <summary>
        /// Returns the helper's result, telling the caller whether the action was handled by this
        /// component.
        /// </summary>
        public virtual bool ExecuteAction([System.Runtime.InteropServices.In] Elrevia.Vcl.TBasicAction Action)
        {
            return Elrevia.Vcl.TComponentHelper.ExecuteAction(this, Action);
        }
        
        /// <summary>
        /// Looks up an owned component by name through the helper.
        /// </summary>
        public System.ComponentModel.Component FindComponent([System.Runtime.InteropServices.In] string AName)
        {
            return Elrevia.Vcl.TComponentHelper.FindComponent(this, AName);
        }

        /// <summary>
        /// Registering and removing free notification are separate helper calls with the same
        /// component argument.
        /// </summary>
        public void FreeNotification([System.Runtime.InteropServices.In] System.ComponentModel.Component AComponent)
        {
            Elrevia.Vcl.TComponentHelper.FreeNotification(this, AComponent);
        }
        
        public void RemoveFreeNotification([System.Runtime.InteropServices.In] System.ComponentModel.Component AComponent)
        {
            Elrevia.Vcl.TComponentHelper.RemoveFreeNotification(this, AComponent);
        }
        
        /// <summary>
        /// A public GetEnumerator lets C# foreach iterate this component; the helper's enumerator
        /// is wrapped in TComponentEnumerator.
        /// </summary>
        public Elrevia.Vcl.TComponentEnumerator GetEnumerator()
        {
            return new Elrevia.Vcl.TComponentEnumerator(Elrevia.Vcl.TComponentHelper.GetEnumerator(this));
        }
        
        /// <summary>
        /// Parent lookup and HasParent are virtual and default to the helper's answers.
        /// </summary>
        public virtual System.ComponentModel.Component GetParentComponent()
        {
            return Elrevia.Vcl.TComponentHelper.GetParentComponent(this);
        }
        
        public virtual string GetNamePath()
        {
            return Elrevia.Vcl.TComponentHelper.GetNamePath(this);
        }

        public virtual bool HasParent()
        {
            return Elrevia.Vcl.TComponentHelper.HasParent(this);
        }

        /// <summary>
        /// Insertion and removal of owned components are each a single helper call.
        /// </summary>
        public void InsertComponent([System.Runtime.InteropServices.In] System.ComponentModel.Component AComponent)
        {
            Elrevia.Vcl.TComponentHelper.InsertComponent(this, AComponent);
        }
        
        public void RemoveComponent([System.Runtime.InteropServices.In] System.ComponentModel.Component AComponent)
        {
            Elrevia.Vcl.TComponentHelper.RemoveComponent(this, AComponent);
        }
        
        public virtual void SetParentComponent([System.Runtime.InteropServices.In] System.ComponentModel.Component Value)
        {
            Elrevia.Vcl.TComponentHelper.SetParentComponent(this, Value);
        }
        
        public void SetSubComponent(bool IsSubComponent)
        {
            Elrevia.Vcl.TComponentHelper.SetSubComponent(this, IsSubComponent);
        }
        
        /// <summary>
        /// Like ExecuteAction, returns the helper's result for the given action.
        /// </summary>
        public virtual bool UpdateAction([System.Runtime.InteropServices.In] Elrevia.Vcl.TBasicAction Action)
        {
            return Elrevia.Vcl.TComponentHelper.UpdateAction(this, Action);
        }

        /// <summary>
        /// Both interface checks hand the object and this component to the helper;
        /// ReferenceInterface also passes the operation kind.
        /// </summary>
        public bool IsImplementorOf([System.Runtime.InteropServices.In][Elrevia.Delphi.IInterface] object I)
        {
            return Elrevia.Vcl.TComponentHelper.IsImplementorOf(this, I);
        }

        public bool ReferenceInterface([System.Runtime.InteropServices.In][Elrevia.Delphi.IInterface] object I, Elrevia.Vcl.TOperation Operation)
        {
            return Elrevia.Vcl.TComponentHelper.ReferenceInterface(this, I, Operation);
        }

        /// <summary>
        /// Static forms that work on any Component instance, not only TRpComponent.
        /// </summary>
        public static void ChangeComponentName([System.Runtime.InteropServices.In] System.ComponentModel.Component Instance, [System.Runtime.InteropServices.In] string NewName)
        {
            Elrevia.Vcl.TComponentHelper.ChangeComponentName(Instance, NewName);
        }

        public static void SetComponentParent([System.Runtime.InteropServices.In] System.ComponentModel.Component Instance, [System.Runtime.InteropServices.In] System.ComponentModel.Component Parent)
        {
            Elrevia.Vcl.TComponentHelper.SetComponentParent(Instance, Parent);
        }

        /// <summary>
        /// Copying to Dest and from Source goes through TPersistentHelper, and both are virtual, so
        /// subclasses can add their own fields to the copy.
        /// </summary>
        protected internal virtual void AssignTo([System.Runtime.InteropServices.In] System.MarshalByRefObject Dest)
        {
            Elrevia.Vcl.TPersistentHelper.AssignTo(this, Dest);
        }

        [System.Runtime.InteropServices.ComVisible(false)]
        void Elrevia.Vcl.IPersistent.AssignTo([System.Runtime.InteropServices.In] System.MarshalByRefObject Dest)
        {
            AssignTo(Dest);
        }

        public virtual void Assign([System.Runtime.InteropServices.In] System.MarshalByRefObject Source)
        {
            Elrevia.Vcl.TPersistentHelper.Assign(this, Source);
        }

        /// <summary>
        /// Root designer as reported by the persistent helper for this instance.
        /// </summary>
        public virtual Elrevia.Vcl.IDesignerNotify GetRootDesigner()
        {
            return Elrevia.Vcl.TPersistentHelper.GetRootDesigner(this);
        }
        
        /// <summary>
        /// Releases the instance through the object helper.
        /// </summary>
        public void Free()
        {
            Elrevia.Delphi.TObjectHelper.Free(this);
        }
        
        /// <summary>
        /// Returns the class reference for this instance's runtime type through the object helper.
        /// </summary>
        [return: Elrevia.Delphi.TAliasType(typeof(Elrevia.Delphi.ClassRef))]
        public Elrevia.Delphi.ClassRef ClassType()
        {
            return Elrevia.Delphi.TObjectHelper.ClassType(this);
        }
        
        /// <summary>
        /// Class-level method: it takes the class reference as Self instead of an instance. The
        /// methods down to MethodName follow the same pattern.
        /// </summary>
        [Elrevia.Delphi.TMethodAttribute(0x4)]
        public static string ClassName([System.Runtime.InteropServices.In] Taldara.Rave.TRpComponent.RpComponentClass Self)
        {
            return Elrevia.Delphi.TObjectHelper.ClassName(Self);
        }
        
        [Elrevia.Delphi.TMethodAttribute(0x4)]
        public static bool ClassNameIs([System.Runtime.InteropServices.In] Taldara.Rave.TRpComponent.RpComponentClass Self, [System.Runtime.InteropServices.In] string Name)
        {
            return Elrevia.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }
        
        [Elrevia.Delphi.TMethodAttribute(0x4)]
        [return: Elrevia.Delphi.TAliasType(typeof(Elrevia.Delphi.ClassRef))]
        public static Elrevia.Delphi.ClassRef ClassParent([System.Runtime.InteropServices.In] Taldara.Rave.TRpComponent.RpComponentClass Self)
        {
            return Elrevia.Delphi.TObjectHelper.ClassParent(Self);
        }
        
        [Elrevia.Delphi.TMethodAttribute(0x4)]
        public static System.Type ClassInfo([System.Runtime.InteropServices.In] Taldara.Rave.TRpComponent.RpComponentClass Self)
        {
            return Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
        }

        /// <summary>
        /// True or false comes from the object helper comparing Self with AClass.
        /// </summary>
        [Elrevia.Delphi.TMethodAttribute(0x4)]
        public static bool InheritsFrom([System.Runtime.InteropServices.In] Taldara.Rave.TRpComponent.RpComponentClass Self, [System.Runtime.InteropServices.In] Elrevia.Delphi.ClassRef AClass)
        {
            return Elrevia.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }
        
        /// <summary>
        /// Name-to-member and member-to-name lookups both go through the object helper using Self.
        /// </summary>
        [Elrevia.Delphi.TMethodAttribute(0x4)]
        public static System.Reflection.MemberInfo MethodAddress([System.Runtime.InteropServices.In] Taldara.Rave.TRpComponent.RpComponentClass Self, [System.Runtime.InteropServices.In] string AName)
        {
            return Elrevia.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }
        
        [Elrevia.Delphi.TMethodAttribute(0x4)]
        public static string MethodName([System.Runtime.InteropServices.In] Taldara.Rave.TRpComponent.RpComponentClass Self, [System.Runtime.InteropServices.In] System.Reflection.MemberInfo ACode)
        {
            return Elrevia.Delphi.TObjectHelper.MethodName(Self, ACode);
        }
        
        /// <summary>
        /// Field lookup by name for this instance; the result is typed object.
        /// </summary>
        public object FieldAddress([System.Runtime.InteropServices.In] string AName)
        {
            return Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
        }
        
        /// <summary>
        /// Message is passed by ref, so the dispatched handler may replace the object the caller
        /// holds.
        /// </summary>
        public void Dispatch([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] ref object Message)
        {
            Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }

        /// <summary>
        /// Runs RpDefine's class constructor first, so that type's static state is ready before
        /// TRpComponent is used.
        /// </summary>
        static TRpComponent()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RpDefine).TypeHandle);
        }
    }
}
