/*
 * Base for project items that carry a script module, a parameter list, a PIVars list, an open
 * state and a compile-needed flag. The module is streamed as a custom binary property:
 * DefineProperties registers ReadModule and WriteModule, which share a format of a 4-byte length
 * followed by the module bytes, and writing happens only when a module exists. Setting
 * CompileNeeded to true also marks the owning project, and Active is switched through Open and
 * Close, which call RvClass.OpenProjectItem. Dispose frees the module and both lists before the
 * base teardown.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;
using Taldara.Rave.Units;

namespace Taldara.Rave
{
    [TUnitName("Taldara.Rave.RvClass")]
    public partial class TRaveProjectItem : TRaveContainerComponent
    {
        protected internal void ReadModule([In] Elrevia.Vcl.TStream Reader)
        {
            Elrevia.Vcl.TMemoryStream Stream;
            System.Int32 Count = 0;
            System.Byte[] Buffer;
            // Any module already held is freed before a new one is read, so reading twice does not
            // keep the old one.
            if (Module != null)
            {
                Object ModuleObject = FModule;
                SysUtils.FreeAndNil(ref ModuleObject);
                FModule = (ModuleObject as TRaveModule);
            }
            Stream = new Elrevia.Vcl.TMemoryStream();
            try
            {
                try
                {
                    // The first four bytes give the module length, as written by WriteModule.
                    Reader.ReadBuffer(ref Count, 4);
                    Stream.SetSize(Count);
                    // A negative length gets an empty buffer rather than a failed allocation.
                    Buffer = new System.Byte[Count < 0 ? 0 : Count];
                    Reader.Read(ref Buffer, Count);
                    Stream.Write(Buffer, 0, Count);
                    // The stream is rewound so CreateRaveModule reads from the first byte written.
                    Stream.Position = 0;
                    Module = RvClass.CreateRaveModule(Stream, this, this);
                }
                catch (Exception)
                {
                    CompileNeeded = true;
                }
            }
            finally
            {
                Stream.Free();
            }
        }
        /// <summary>
        /// Writes the length as four bytes and then the raw module bytes, the layout ReadModule
        /// reads back; it runs only when Module is set, per DefineProperties.
        /// </summary>
        protected internal void WriteModule([In] Elrevia.Vcl.TStream Writer)
        {
            Elrevia.Vcl.TMemoryStream Stream = new Elrevia.Vcl.TMemoryStream();
            try
            {
                Module.SaveToStream(Stream);
                System.Int32 Size = (System.Int32)Stream.Size;
                Writer.Write(Size, 4);
                Writer.Write(Stream.Memory, Size);
            }
            finally
            {
                Stream.Free();
            }
        }
        protected internal void SetModule([In] TRaveModule AModule)
        {
            // Only the reference is replaced; unlike ReadModule, the previous module is not freed
            // here.
            FModule = AModule;
        }
        protected internal override void DefineProperties([In] Elrevia.Vcl.TFiler Filer)
        {
            base.DefineProperties(Filer);
            // The last argument makes the Module property written only when a module exists.
            Filer.DefineBinaryProperty("Module", new Elrevia.Vcl.TStreamProc(ReadModule), new Elrevia.Vcl.TStreamProc(WriteModule), (Module != null));
        }
        protected internal void SetActive([In] System.Boolean Value)
        {
            // Assigning the current state does nothing; otherwise Open or Close flips FActive and
            // notifies RvClass.
            if (Value != FActive)
            {
                if (Value)
                {
                    Open();
                }
                else
                {
                    Close();
                }
            }
        }
        protected internal override void SetName([In] [Elrevia.Delphi.TComponentName] System.String NewName)
        {
            // When the call on FullName and Name returns 0, FullName follows the new name;
            // otherwise FullName keeps its own value.
            if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(FullName, Name) == 0)
            {
                FullName = NewName;
            }
            base.SetName(NewName);
        }
        /// <summary>
        /// Copies the given lines, then replaces every '&lt;' and '&gt;' with '_': "a&lt;b&gt;" is
        /// stored as "a_b_". Null lines are written back unchanged.
        /// </summary>
        protected internal void SetParameters([In] Elrevia.Vcl.TStrings Value)
        {
            FParams.Assign(Value);
            System.Int32 I;
            System.Int32 J;
            for (I = 0; I < FParams.Count; I++)
            {
                String S = FParams.get_Strings(I);
                if (S != null)
                {
                    System.Char[] Chars = S.ToCharArray();
                    for (J = 0; J < Chars.Length; J++)
                    {
                        System.Byte Ch = (System.Byte)Chars[J];
                        if (Ch == (System.Byte)'<' || Ch == (System.Byte)'>')
                        {
                            Chars[J] = '_';
                        }
                    }
                    S = new String(Chars);
                }
                FParams.set_Strings(I, S);
            }
        }
        protected internal void SetPIVars([In] Elrevia.Vcl.TStrings Value)
        {
            FPIVars.Assign(Value);
        }
        protected internal void SetCompileNeeded([In] System.Boolean Value)
        {
            FCompileNeeded = Value;
            // Only true is passed up, and the check against Project keeps the project from
            // forwarding to itself; clearing the flag affects this item alone.
            if (Value && !(Object.Equals(Project, this)))
            {
                Project.CompileNeeded = true;
            }
        }
        protected internal System.String GetModuleName()
        {
            String result;
            // An item owned by another project item gets that owner's name as a prefix: owner
            // "Report1" and name "Page1" give "Report1_Page1". Items owned by the project manager,
            // or by nothing, use Name alone.
            if (!(Object.Equals(TComponentHelper.get_Owner(this), null)) && !(TComponentHelper.get_Owner(this) is TRaveProjectManager) && TComponentHelper.get_Owner(this) is TRaveProjectItem)
            {
                result = ((TRaveProjectItem)TComponentHelper.get_Owner(this)).Name + '_' + Name;
            }
            else
            {
                result = Name;
            }
            return result;
        }
        protected internal override void PostLoad()
        {
            // The module finishes loading before the base PostLoad runs.
            if (Module != null)
            {
                Module.PostLoad();
            }
            base.PostLoad();
        }
        protected internal override void Changing(TRaveComponent OldItem, TRaveComponent NewItem)
        {
            base.Changing(OldItem, NewItem);
            // When one project item is replaced by another, the module is told the old and new
            // items' modules.
            if (Module != null && OldItem != null && OldItem is Taldara.Rave.TRaveProjectItem && NewItem != null)
            {
                Module.Changing(((OldItem as Taldara.Rave.TRaveProjectItem)).Module, ((NewItem as Taldara.Rave.TRaveProjectItem)).Module);
            }
        }
        public TRaveProjectItem(System.ComponentModel.Component AOwner) : base(AOwner)
        {
            // Both lists live until Dispose frees them.
            FParams = new Elrevia.Vcl.TStringList();
            FPIVars = new Elrevia.Vcl.TStringList();
        }
        static TRaveProjectItem()
        {
            RuntimeHelpers.RunClassConstructor(typeof(RvClass).TypeHandle);
        }
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class ProjectItemFactory : TRaveContainerComponent.ContainerComponentFactory
        {
            public static new ProjectItemFactory Instance;
            public ProjectItemFactory() : base()
            {
                FInstanceTypeHandle = typeof(Taldara.Rave.TRaveProjectItem).TypeHandle;
                FClassParent = TRaveContainerComponent.ContainerComponentFactory.Instance;
            }
            static ProjectItemFactory()
            {
                Instance = new ProjectItemFactory();
                RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.TRaveProjectItem).TypeHandle);
            }
            public override System.Object CreateInstance(System.ComponentModel.Component AOwner)
            {
                Object result = new Taldara.Rave.TRaveProjectItem(AOwner);
                return result;
            }
        }
        public override void Dispose()
        {
            if (!Disposed_)
            {
                // Each field goes through a temporary for FreeAndNil and gets the nulled value
                // back; module, PIVars and Params are freed before the base Dispose.
                Object ModuleObject = FModule;
                SysUtils.FreeAndNil(ref ModuleObject);
                FModule = ModuleObject as TRaveModule;
                Object PIVarsObject = FPIVars;
                SysUtils.FreeAndNil(ref PIVarsObject);
                FPIVars = PIVarsObject as Elrevia.Vcl.TStrings;
                Object ParamsObject = FParams;
                SysUtils.FreeAndNil(ref ParamsObject);
                FParams = ParamsObject as Elrevia.Vcl.TStrings;
                base.Dispose();
                Disposed_ = true;
            }
        }
        /// <summary>
        /// Writes this item with all of its components through a TRaveWriter that is freed even if
        /// writing fails.
        /// </summary>
        public virtual void SaveToStreamHelper([In] Taldara.Rave.TStreamHelper StreamHelper)
        {
            TRaveWriter Writer = new Taldara.Rave.TRaveWriter(StreamHelper);
            try
            {
                Writer.WriteComponent(this, true);
            }
            finally
            {
                Writer.Free();
            }
        }
        /// <summary>
        /// Always adds components and uses the project's MasterProject; TRavePage overrides this
        /// and ties AddComponents to Global.
        /// </summary>
        public virtual void LoadFromStreamHelper([In] Taldara.Rave.TStreamHelper StreamHelper)
        {
            TRaveReader Reader = new Taldara.Rave.TRaveReader(StreamHelper);
            try
            {
                Reader.MasterProject = ((Project as TRaveProjectManager).MasterProject);
                Reader.AddComponents = true;
                Reader.ReadIntoComponent(this);
            }
            finally
            {
                Reader.Free();
            }
        }
        public virtual void Open()
        {
            if (!Active)
            {
                // FActive is set before RvClass.OpenProjectItem is called, so repeated Open calls
                // return at once; Close mirrors this.
                FActive = true;
                RvClass.OpenProjectItem(this, true);
            }
        }
        public virtual void Close()
        {
            if (Active)
            {
                FActive = false;
                RvClass.OpenProjectItem(this, false);
            }
        }
        [Browsable(false)]
        public System.Boolean Active
        {
            get
            {
                System.Boolean Result = FActive;
                return Result;
            }
            set
            {
                SetActive(value);
            }
        }
        [Browsable(false)]
        public Elrevia.Vcl.TStrings Parameters
        {
            get
            {
                TStrings Result = FParams;
                return Result;
            }
            set
            {
                SetParameters(value);
            }
        }
        [Browsable(false)]
        public Elrevia.Vcl.TStrings PIVars
        {
            get
            {
                TStrings Result = FPIVars;
                return Result;
            }
            set
            {
                SetPIVars(value);
            }
        }
        [Browsable(false)]
        public TRaveModule Module
        {
            get
            {
                TRaveModule Result = FModule;
                return Result;
            }
            set
            {
                SetModule(value);
            }
        }
        [Browsable(false)]
        public System.String ModuleName
        {
            get
            {
                String Result = GetModuleName();
                return Result;
            }
        }
        [Browsable(false)]
        public System.Boolean Included
        {
            get
            {
                System.Boolean Result = FIncluded;
                return Result;
            }
            set
            {
                FIncluded = value;
            }
        }
        [Browsable(true)]
        public System.Boolean CompileNeeded
        {
            get
            {
                System.Boolean Result = FCompileNeeded;
                return Result;
            }
            set
            {
                SetCompileNeeded(value);
            }
        }
        [Browsable(true)]
        public System.String Description
        {
            get
            {
                String Result = FDescription;
                return Result;
            }
            set
            {
                FDescription = value;
            }
        }
        [Browsable(true)]
        public System.String FullName
        {
            get
            {
                String Result = FFullName;
                return Result;
            }
            set
            {
                FFullName = value;
            }
        }
    }
}
