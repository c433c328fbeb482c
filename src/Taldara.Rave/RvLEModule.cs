/*
 * Holds a compiled script module: its name, version, compile date, the modules it uses, a scope of
 * identifiers and types, code and data sizes, entry offsets and a sorted table of named externals.
 * LoadFromStream and SaveToStream read and write one binary layout in the same field order, and
 * the file methods wrap it with a ".rvc" extension. When loading, used modules marked with "+" are
 * parked in ForwardRefList and bound into their reserved UsedModules slots only when PostLoad
 * runs. Identifier lookup searches the module's own scope and then its used modules. Module index
 * 0 means this module and index i means UsedModules[i-1]; TModuleTypeHelper uses that numbering to
 * turn types into module and type index pairs and back.
 */
using System;
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;
using Taldara.Rave;
using Taldara.Rave.Units;

namespace Taldara.Rave
{
    /// <summary>
    /// A script module that can be loaded, saved, compiled against a scope, searched for
    /// identifiers and executed from a chosen code offset.
    /// </summary>
    [TUnitName("Taldara.Rave.RvLEModule")]
    public class TRCPUModule: TRaveModule, IDisposable
    {
    
        /// <summary>
        /// Entry i is the module addressed by module index i+1. Null entries are placeholders that
        /// keep later positions aligned with the saved order, so entries must not be compacted.
        /// </summary>
        protected internal TList UsedModules;
        /// <summary>
        /// Kept sorted, so entries follow name order rather than insertion order. Each object holds
        /// the integer offset passed to AddExternal.
        /// </summary>
        protected internal TStringList ExternalList;
        /// <summary>
        /// Names of "+"-marked used modules, each paired with the UsedModules slot it must fill. It
        /// exists only between LoadFromStream and PostLoad.
        /// </summary>
        protected internal TStringList ForwardRefList;
        /// <summary>
        /// Handed to the runner by Execute and cleared after a run that completes.
        /// </summary>
        protected internal TList Params;
        protected internal ushort FMajorVersion;
        protected internal ushort FMinorVersion;
        protected internal TDateTime FCompileDate;
        protected internal TScopeManager FScope;
        protected internal TTypeHelper FTypeHelper;
        protected internal byte[] FDataBuf;
        protected internal int FDataSize;
        protected internal byte[] FCodeBuf;
        protected internal int FCodeSize;
        protected internal int FStartCO;
        protected internal int FCreateCO;
        protected internal int FDestroyCO;
        /// <summary>
        /// The default constructor sets this to 16384. Loading replaces it with the stored value.
        /// </summary>
        protected internal int FStackSize;
        protected internal TMemoryStream FSourceStream;
        protected internal TStrings FEventList;
        protected internal TList FSourceRefList;
        protected internal TRaveCompiler FCompiler;
        /// <summary>
        /// Cached by GetParentModule. It is looked up again on each call for as long as it stays
        /// null.
        /// </summary>
        protected internal TRCPUModule FParentModule;
        protected internal bool Disposed_;
        /// <summary>
        /// Takes the parent from the module of the project item that owns ProjectItem. No lookup is
        /// done for a module attached directly to the project manager, and a null lookup result is
        /// not cached.
        /// </summary>
        protected internal TRCPUModule GetParentModule()
        {
            TRCPUModule Result = null;
            if (FParentModule == null && ProjectItem != null && !(ProjectItem is TRaveProjectManager))
            {
                FParentModule = (((TRaveProjectItem)TComponentHelper.get_Owner(ProjectItem)).Module) as TRCPUModule;
            }
            Result = FParentModule;
            return Result;
        }

        
        protected internal byte[] GetDataBuf()
        {
            byte[] Result = null;
            Result = FDataBuf;
            return Result;
        }

        protected internal void SetDataSize(int Value)
        {
        }

        /// <summary>
        /// Must run after every module of the project is loaded, because forward references name
        /// modules that may load later than this one. It uses the same search root as AddModule:
        /// the item itself for the project manager or a report, otherwise its owner.
        /// </summary>
        protected internal override void PostLoad()
        {
            if (ForwardRefList != null)
            {
                TRCPUModule Module_ = null;
                for (int I = 0, stop = ForwardRefList.Count - 1; I <= stop; I++)
                {
                    if (ProjectItem is TRaveProjectManager || ProjectItem is TRaveReport)
                    {
                        Module_ = FindModuleInProject(ProjectItem, ForwardRefList.get_Strings(I));
                    }
                    else
                    {
                        Module_ = FindModuleInProject(TComponentHelper.get_Owner(ProjectItem) as TRaveProjectItem, ForwardRefList.get_Strings(I));
                    }
                    // The object stored with each name is the reserved slot index, so the found
                    // module, or null if none matched, lands at the saved position.
                    UsedModules.set_Items((int)ForwardRefList.get_Objects(I), Module_);
                }
                // Freeing the list and setting it to null makes any later PostLoad call do
                // nothing.
                object Temp = ForwardRefList;
                SysUtils.FreeAndNil(ref Temp);
                ForwardRefList = Temp as TStringList;
            }
        }

        
        /// <summary>
        /// Reads fields in exactly the order SaveToStream writes them. Any change to one side must
        /// be mirrored on the other, or every later field is misread.
        /// </summary>
        protected internal void LoadFromStream(TStream Stream, TRaveProjectItem aOwner, TRaveProjectItem aProjectItem)
        {
            TStreamHelper Data = null;
            string ModuleName_ = String.Empty;
            byte RecType = 0;
            string s = String.Empty;
            int Offset = 0;
            // ProjectItem and the project manager must be set before the used-module loop, because
            // AddModule searches from the first and falls back to the second.
            FProjectItem = aProjectItem;
            FProjectManager = aOwner.Project;
            FTypeHelper = new TModuleTypeHelper(this);
            ExternalList = new TStringList();
            ExternalList.Sorted = true;
            Data = new TStreamHelper(Stream);
            try
            {
                FModuleName = Data.ReadString();
                // Consumes the record-type byte that SaveToStream writes, so the version fields
                // that follow line up.
                RecType = Data.ReadByte();
                Data.Read(ref FMajorVersion);
                Data.Read(ref FMinorVersion);
                Data.Read(ref FCompileDate);
                UsedModules = new TList();
                Params = new TList();
                ForwardRefList = new TStringList();
                
                // Each entry fills exactly one UsedModules slot. For example, "A" then "+B" gives
                // slot 0 = A (or null if not found) and slot 1 = null, with ("B", 1) queued for
                // PostLoad.
                for (int I = 1, stop = Data.ReadIndex(); I <= stop; I++)
                {
                    ModuleName_ = Data.ReadString();
                    if (!string.IsNullOrEmpty(ModuleName_) && ModuleName_[0] == '+')
                    {
                        ForwardRefList.AddObject(ModuleName_.Substring(1), UsedModules.Count);
                        UsedModules.Add(null);
                    }
                    else
                    {
                        // AddModule appends the module itself on success, so only a failed lookup
                        // needs an explicit null to keep the slot count right.
                        if (AddModule(ModuleName_) == null)
                        {
                            UsedModules.Add(null);
                        }
                    }
                }
                // A fresh top-level scope with no parent. The stored identifiers and types are
                // then read into it.
                FScope = new TScopeManager(null, this);
                FScope.LoadFromStreamHelper(Data);
                FDataSize = Data.ReadIndex();
                FCodeSize = Data.ReadIndex();
                FStackSize = Data.ReadIndex();
                FStartCO = Data.ReadIndex();
                FCreateCO = Data.ReadIndex();
                FDestroyCO = Data.ReadIndex();
                // The externals count comes first, followed by a name and offset for each entry.
                for (int I = 1, stop = Data.ReadIndex(); I <= stop; I++)
                {
                    s = Data.ReadString();
                    Offset = Data.ReadIndex();
                    AddExternal(s, Offset);
                }
            }
            finally
            {
                Data.Free();
            }
        }
        /// <summary>
        /// Loads every stored field. PostLoad must still be called to bind any "+"-marked used
        /// modules.
        /// </summary>
        [TIdentifier("CreateFromStream")]
        public TRCPUModule(TStream Stream, TRaveProjectItem aOwner, TRaveProjectItem aProjectItem, [System.Runtime.InteropServices.DefaultParameterValue(TRaveModule.ModuleLoadFlags.rvml_Both)][System.Runtime.InteropServices.In]TRaveModule.ModuleLoadFlags rvml)
        {
            LoadFromStream(Stream, aOwner, aProjectItem);
        }

        /// <summary>
        /// Reads FileName with ".rvc" appended, matching SaveToFile. No project item is given, so
        /// used modules are resolved only through the project manager's ModuleManager.
        /// </summary>
        [TIdentifier("CreateFromFile")]
        public TRCPUModule(string FileName, TRaveProjectItem AOwner,[System.Runtime.InteropServices.DefaultParameterValue(TRaveModule.ModuleCreateMode.rvma_Both)][System.Runtime.InteropServices.In]TRaveModule.ModuleCreateMode rvma)
        {
            TMemoryStream Source = new TMemoryStream();
            try
            {
                Source.LoadFromFile(FileName + ".rvc");
                LoadFromStream(Source,AOwner,null);
            }
            finally
            {
                Source.Free();
            }
        }
        
        /// <summary>
        /// Creates an empty module with no project item. It has zero code and data sizes, null
        /// buffers, version 600.3, the current time as compile date and a top-level scope.
        /// </summary>
        public TRCPUModule()
        {
            FTypeHelper = new TModuleTypeHelper(this);
            FMajorVersion = 600;
            FMinorVersion = 3;
            FCompileDate = SysUtils.Now();
            FModuleName = "Module1";
            UsedModules = new TList();
            Params = new TList();
            FScope = new TScopeManager(null, this);
            FDataSize = 0;
            FDataBuf = null;
            FCodeSize = 0;
            FCodeBuf = null;
            FStackSize = 16384;
           ExternalList = new TStringList();
            ExternalList.Sorted = true;
        }
        
        /// <summary>
        /// The Disposed_ flag makes repeated calls do nothing. The module first releases itself
        /// from the project's ModuleManager, then frees the objects it owns.
        /// </summary>
        public virtual void Dispose()
        {
            object Temp = null;
            if (!Disposed_)
            {
                if (ProjectManager != null && ((TRaveProjectManager)(ProjectManager)).ModuleManager != null)
                {
                    ((TRaveProjectManager)(ProjectManager)).ModuleManager.ReleaseModule(this);
                }
                if (FSourceStream != null)
                {
                    // The field is passed through an object temporary because FreeAndNil takes its
                    // argument by reference as object. Each freed field ends up null.
                    Temp = FSourceStream;
                    SysUtils.FreeAndNil(ref Temp);
                    FSourceStream = Temp as TMemoryStream;
                }
                Temp = FSourceRefList;
                SysUtils.FreeAndNil(ref Temp);
                FSourceRefList = Temp as TList;
                Temp = FEventList;
                SysUtils.FreeAndNil(ref Temp);
                FEventList = Temp as TStrings;
                Temp = UsedModules;
                SysUtils.FreeAndNil(ref Temp);
                UsedModules = Temp as TList;
                Temp = Params;
                SysUtils.FreeAndNil(ref Temp);
                Params = Temp as TList;
                Temp = FScope;
                SysUtils.FreeAndNil(ref Temp);
                FScope = Temp as TScopeManager;
                Temp = FTypeHelper;
                SysUtils.FreeAndNil(ref Temp);
                FTypeHelper = Temp as TTypeHelper;
                if (FDataBuf != null)
                {
                    FDataBuf = null;
                }
                if (FCodeBuf != null)
                {
                    FCodeBuf = null;
                }
                Temp = ExternalList;
                SysUtils.FreeAndNil(ref Temp);
                ExternalList = Temp as TStringList;
                Temp = ForwardRefList;
                SysUtils.FreeAndNil(ref Temp);
                ForwardRefList = Temp as TStringList;
                Disposed_ = true;
            }
        }
        
        /// <summary>
        /// Writes the layout LoadFromStream expects: name, record byte, versions, compile date,
        /// used modules, scope, six sizes and offsets, then the externals.
        /// </summary>
        public override void SaveToStream(TStream Stream)
        {
            TStreamHelper Data = null;
            int I = 0;
            Data = new TStreamHelper(Stream);
            try
            {
                Data.Write(FModuleName);
                Data.WriteByte(Convert.ToByte(0x1a));
                Data.Write(FMajorVersion);
                Data.Write(FMinorVersion);
                Data.Write(FCompileDate);
                Data.WriteIndex(UsedModules.Count);
                for (I = 0; I <= UsedModules.Count - 1; I++)
                {
                    if (UsedModules.get_Items(I) != null)
                    {
                        // A used module that belongs to a project item is saved with a "+" prefix,
                        // so loading defers its lookup to PostLoad.
                        if ((UsedModules.get_Items(I) as TRCPUModule).ProjectItem != null)
                        {
                            Data.Write("+" + (UsedModules.get_Items(I) as TRCPUModule).ModuleName);
                        }
                        else
                        {
                            Data.Write((UsedModules.get_Items(I) as TRCPUModule).ModuleName);
                        }
                    }
                    else
                    {
                        // An empty slot is still written as an empty name, which keeps the count
                        // and the later module indices unchanged on reload.
                        Data.Write("");
                    }
                }
                Scope.SaveToStreamHelper(Data);
                Data.WriteIndex(FDataSize);
                Data.WriteIndex(FCodeSize);
                // The properties written here return the same fields that LoadFromStream fills.
                Data.WriteIndex(StackSize);
                Data.WriteIndex(StartCO);
                Data.WriteIndex(CreateCO);
                Data.WriteIndex(DestroyCO);
                Data.WriteIndex(ExternalList.Count);
                for (I = 0; I <= ExternalList.Count - 1; I++)
                {
                    Data.Write(ExternalList.get_Strings(I));
                    // The offset is stored as the list entry's object and cast back to int.
                    Data.WriteIndex((int)ExternalList.get_Objects(I));
                }
            }
            finally
            {
                Data.Free();
            }
        }

        /// <summary>
        /// Builds the image in memory first, then writes it to FileName with ".rvc" appended.
        /// </summary>
        public void SaveToFile(string FileName)
        {
            TMemoryStream Source = new TMemoryStream();
            try
            {
                SaveToStream(Source);
                Source.SaveToFile(FileName + ".rvc");
            }
            finally
            {
                Source.Free();
            }
        }
        
        /// <summary>
        /// Drops OldItem from the used modules when it is present. Every later entry shifts down by
        /// one, so module indices recorded before this call may then point at a different module.
        /// </summary>
        public override void Changing(TRaveModule OldItem, TRaveModule NewItem)
        {
            if (OldItem != null && OldItem != null || NewItem != null && NewItem != null)
            {
                if (UsedModules.IndexOf(OldItem) >= 0)
                {
                    UsedModules.Remove(OldItem);
                }
            }
        }
        
        /// <summary>
        /// Adds to the current Scope, which is the innermost level created by CreateScopeLevel if
        /// one is open. The other Add methods below work the same way.
        /// </summary>
        public TTypeID AddType(string ID, TBaseType BaseType)
        {
            TTypeID Result = null;
            Result = Scope.AddType(ID, BaseType);
            return Result;
        }

        
        /// <summary>
        /// Registers the type with the current scope's type manager and returns what the manager
        /// gives back.
        /// </summary>
        public TBaseType CreateType(TBaseType BaseType)
        {
            TBaseType Result = null;
            Result = Scope.TypeManager.Add(BaseType);
            return Result;
        }

        
        public TVarID AddVar(string ID, TBaseType BaseType)
        {
            TVarID Result = null;
            Result = Scope.AddVar(ID, BaseType);
            return Result;
        }

        
        public OpId AddOp(string ID, TOpKind OpKind)
        {
            OpId Result = null;
            Result = Scope.AddOp(ID, OpKind);
            return Result;
        }

        
        public TFuncID AddFunc(string ID, TBaseType BaseType)
        {
            TFuncID Result = null;
            Result = Scope.AddFunc(ID, BaseType);
            return Result;
        }

        
        public TConstID AddConst(string ID, TBaseType BaseType, ref object Data)
        {
            TConstID Result = null;
            Result = Scope.AddConst(ID, BaseType, ref Data);
            return Result;
        }

        
        /// <summary>
        /// Searches the project tree from the project item itself when it is the project manager or
        /// a report, otherwise from its owner. If nothing is found and the name is not empty, it
        /// asks the project's ModuleManager. A found module is appended to UsedModules exactly
        /// once; null is returned and nothing is added when both searches fail.
        /// </summary>
        public TRCPUModule AddModule(string ModuleName)
        {
            TRCPUModule Result = null;
            if (ProjectItem != null)
            {
                if (ProjectItem is TRaveProjectManager || ProjectItem is TRaveReport)
                {
                    Result = FindRequestedModule(ref ModuleName,ProjectItem);
                }
                else
                {
                    Result = FindRequestedModule(ref ModuleName, TComponentHelper.get_Owner(ProjectItem) as TRaveProjectItem);
                }
                if (Result != null)
                {
                    UsedModules.Add(Result);
                }
            }
            else
            {
                Result = null;
            }
            if (Result == null && !string.IsNullOrEmpty(ModuleName))
            {
                // This fallback casts ProjectManager to TRaveProjectManager, so it expects that
                // type whenever it is reached.
                Result = (TRCPUModule)((TRaveProjectManager)(ProjectManager)).ModuleManager.GetModule(ModuleName);
                if (Result != null)
                {
                    UsedModules.Add(Result);
                }
            }
            return Result;
        }

        
        /// <summary>
        /// The list is sorted, so the entry lands at its name-ordered position.
        /// </summary>
        public void AddExternal(string AID, int AOffset)
        {
            ExternalList.AddObject(AID, AOffset);
        }
        
        /// <summary>
        /// Searches only this module's Scope and not its used modules.
        /// </summary>
        public TBaseID FindInternalID(string ID)
        {
            TBaseID Result = null;
            Result = Scope.FindID(ID);
            return Result;
        }

        
        /// <summary>
        /// Returns the identifier with its Module field set relative to this module: 0 when it is
        /// defined here, otherwise the 1-based position of the defining module in UsedModules. A
        /// dotted ID allows a search through used modules at any depth. Any other ID reaches only
        /// direct used modules.
        /// </summary>
        public TBaseID FindID(string ID)
        {
            TBaseID Result = null;
            TStringList SearchList = null;
            TRCPUModule FoundModule = null;
            TBaseID BaseID = null;
            if (ID == null)
            {
                Result = null;
                return Result;
            }
            if (ID.IndexOf('.') >= 0)
            {
                // The list exists only for dotted IDs. It records the module names already visited
                // so each module is searched once, and it is seeded with this module's own name so
                // the search never comes back here.
                SearchList = new TStringList();
            }
            else
            {
                SearchList = null;
            }
            try
            {
                FoundModule = null;
                BaseID = null;
                if (SearchList != null)
                {
                    SearchList.Sorted = true;
                    SearchList.Duplicates = TDuplicates.dupIgnore;
                    SearchList.Add(ModuleName);
                }
                FindIdInModules(ID, SearchList, this, ref FoundModule, ref BaseID, 0);
                Result = BaseID;
                if (Result != null)
                {
                    if (FoundModule == this)
                    {
                        // The returned identifier object has its Module field changed in place, so
                        // the number reflects the module that did the last lookup.
                        Result.Module = 0;
                    }
                    else
                    {
                        // For example, with UsedModules = [A, B], a hit in B gives 2. A hit in C,
                        // reached only through A, appends C and gives 3.
                        Result.Module = UsedModules.IndexOf(FoundModule) + 1;
                        if (Result.Module < 1)
                        {
                            UsedModules.Add(FoundModule);
                            Result.Module = UsedModules.Count;
                        }
                    }
                }
            }
            finally
            {
                object Temp = SearchList;
                SysUtils.FreeAndNil(ref Temp);
                SearchList = Temp as TStringList;
            }
            return Result;
        }

        
        /// <summary>
        /// Starts from IntegerType so the caller always gets a usable type. It reports error 23
        /// when the identifier is not a type and error 22 when it is not found.
        /// </summary>
        public TBaseType FindType(string ID)
        {
            TBaseType Result = null;
            TBaseID BaseID = null;
            Result = RvLEType.IntegerType;
            BaseID = FindID(ID);
            if (BaseID != null)
            {
                if (BaseID is TTypeID)
                {
                    Result = BaseID.BaseType;
                }
                else
                {
                    RvLEUtil.AddError(23, "");
                }
            }
            else
            {
                RvLEUtil.AddError(22, "");
            }
            return Result;
        }

        
        public TExternalFunc FindExternal(string ID)
        {
            TExternalFunc Result = null;
            int Index = 0;
            ExternalList.Find(ID, ref Index);
            return Result;
        }

                
        /// <summary>
        /// Index 0 gives this module and index i gives UsedModules[i-1]. This is the inverse of
        /// ModuleToIndex.
        /// </summary>
        public TRCPUModule IndexToModule(int Index)
        {
            TRCPUModule Result = null;
            if (Index == 0)
            {
                Result = this;
            }
            else
            {
                Result = (UsedModules.get_Items(Index - 1)) as TRCPUModule;
            }
            return Result;
        }

        
        /// <summary>
        /// A module missing from UsedModules also gives 0, because IndexOf returns -1. The caller
        /// cannot tell that result apart from this module.
        /// </summary>
        public int ModuleToIndex(TRCPUModule Module)
        {
            int Result = 0;
            if (Module == this)
            {
                Result = 0;
            }
            else
            {
                Result = UsedModules.IndexOf(Module) + 1;
            }
            return Result;
        }

        
        /// <summary>
        /// Type indexes are 1-based: index 1 reads entry 0 of the current scope's type manager.
        /// </summary>
        public TBaseType IndexToType(int Index)
        {
            TBaseType Result = null;
            Result = Scope.TypeManager.Get(Index - 1);
            return Result;
        }

        
        public int TypeToIndex(TBaseType BaseType)
        {
            int Result = 0;
            Result = BaseType.Index;
            return Result;
        }

        
        /// <summary>
        /// Pushes a nested scope whose parent is the current one. Later Add and Find calls go to
        /// the new level until FreeScopeLevel.
        /// </summary>
        public void CreateScopeLevel()
        {
            FScope = new TScopeManager(FScope, this);
        }

        
        /// <summary>
        /// Frees the innermost level and returns to its parent. The top level has no parent and is
        /// never freed, so Scope is never left null.
        /// </summary>
        public void FreeScopeLevel()
        {
            TScopeManager scope_ = null;
            scope_ = Scope.Parent;
            if (scope_ != null)
            {
                object Temp = FScope;
                SysUtils.FreeAndNil(ref Temp);
                FScope = Temp as TScopeManager;
                FScope = scope_;
            }
        }

        
        /// <summary>
        /// StartCO stays set to Position after the call. Params is cleared only when the runner
        /// returns normally; if it throws, the parameters remain.
        /// </summary>
        public override void Execute(int Position, ref object SuspendState)
        {
            TRCPURunner Runner = null;
            StartCO = Position;
            Runner = new TRCPURunner();
            try
            {
                Runner.Execute(this, Params, ref SuspendState);
                Params.Clear();
            }
            finally
            {
                Runner.Free();
            }
        }

        
        public void Init()
        {
        }

        
        /// <summary>
        /// Fails at once when no compiler has been registered in CompilerList.
        /// </summary>
        public override void BuildSource()
        {
            if (RvLEModule.CompilerList == null || RvLEModule.CompilerList.Count == 0)
            {
                RvDefine.RaveError("Compiler not found.  Include RvLDCompiler in the uses.");
            }
        }
        
        /// <summary>
        /// A definition pass replaces any existing compiler with a new "Delphi" compiler and keeps
        /// it. A non-definition pass reuses that compiler and frees it afterwards. Compile(true)
        /// must therefore come before Compile(false) unless Compiler is set directly.
        /// </summary>
        public override void Compile(bool Definition)
        {
            object Temp = null;
            if (Definition)
            {
                if (FCompiler != null)
                {
                    Temp = FCompiler;
                    SysUtils.FreeAndNil(ref Temp);
                    FCompiler = Temp as TRaveCompiler;
                }
                FCompiler = RvLEModule.CreateRaveCompiler("Delphi");
            }
            Compiler.CompileStream(SourceStream, ProjectItem.ModuleName, this, Definition);
            if (!Definition)
            {
                Temp = FCompiler;
                SysUtils.FreeAndNil(ref Temp);
                FCompiler = Temp as TRaveCompiler;
            }
        }
        
        /// <summary>
        /// Each EventList entry pairs a function name with its TRaveEvent object. A matching
        /// function sets the event's start position to its code label offset. The owner is set
        /// whether or not a function matched.
        /// </summary>
        public override void EventConnect()
        {
            int I = 0;
            TBaseID EventID = null;
            TRaveEvent Event_ = null;
            for (I = 0; I <= EventList.Count - 1; I++)
            {
                Event_ = (TRaveEvent)EventList.get_Objects(I);
                // FindID can append modules to UsedModules as a side effect, which changes what a
                // later save writes.
                EventID = FindID(EventList.get_Strings(I));
                if (EventID is TFuncID)
                {
                    Event_.Position = (EventID as TFuncID).CodeLabel.Offset;
                }
                Event_.ModuleOwner = ProjectItem;
            }
        }
        
        public override void SetStringVar(string Name, string Value)
        {
        }
        
        public override string GetStringVar(string Name)
        {
            string Result = null;
            return Result;
        }
        
        public override void SetIntVar(string Name, int Value)
        {
            TVarID VarID = (TVarID)FindID(Name);
        }
        
        public override int GetIntVar(string Name)
        {
            int Result = 0;
            TVarID VarID = (TVarID)FindID(Name);
            if (VarID != null)
            {
                Result = 0;
            }
            else
            {
                Result = 0;
            }
            return Result;
        }
        
        public override void SetFloatVar(string Name, [Extended] double Value)
        {
        }
        
        [return: Extended]
        public override double GetFloatVar(string Name)
        {
            double Result = 0;
            return Result;
        }

        
        public byte[] GetDataPtr(TVarID VarID)
        {
            byte[] Result = null;
            return Result;
        }

        
        public override void PushParam(ref object Param)
        {
        }

        
        /// <summary>
        /// Always the innermost level, so it moves with CreateScopeLevel and FreeScopeLevel.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public TScopeManager Scope
        {
            get
            {
                TScopeManager Result = null;
                Result = FScope;
                return Result;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public TTypeHelper TypeHelper
        {
            get
            {
                TTypeHelper Result = null;
                Result = FTypeHelper;
                return Result;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public byte[] DataSeg
        {
            get
            {
                byte[] Result = null;
                Result = GetDataBuf();
                return Result;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public int DataSize
        {
            get
            {
                int Result = 0;
                Result = FDataSize;
                return Result;
            }
            set
            {
                    SetDataSize(value);
            }
        }

                
        [System.ComponentModel.Browsable(false)]
        public byte[] CodeSeg            {
            get
            {
                byte[] Result = null;
                Result = FCodeBuf;
                return Result;
            }
            set
            {
                    FCodeBuf = value;
            }
        }

        
        [System.ComponentModel.Browsable(false)]
        public int CodeSize
        {
            get
            {
                int Result = 0;
                Result = FCodeSize;
                return Result;
            }
            set
            {
                    FCodeSize = value;
            }
        }
        
        /// <summary>
        /// Entry offset used by the runner. Execute overwrites it with the requested position.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public int StartCO
        {
            get
            {
                int Result = 0;
                Result = FStartCO;
                return Result;
            }
            set
            {
                    FStartCO = value;
            }
        }

        
        [System.ComponentModel.Browsable(false)]
        public int CreateCO
        {
            get
            {
                int Result = 0;
                Result = FCreateCO;
                return Result;
            }
            set
            {
                    FCreateCO = value;
            }
        }

        
        [System.ComponentModel.Browsable(false)]
        public int DestroyCO
        {
            get
            {
                int Result = 0;
                Result = FDestroyCO;
                return Result;
            }
            set
            {
                    FDestroyCO = value;
            }
        }

        
        [System.ComponentModel.Browsable(false)]
        public int StackSize
        {
            get
            {
                int Result = 0;
                Result = FStackSize;
                return Result;
            }
            set
            {
                    FStackSize = value;
            }
        }

        
        [System.ComponentModel.Browsable(false)]
        public TMemoryStream SourceStream
        {
            get
            {
                TMemoryStream Result = null;
                Result = FSourceStream;
                return Result;
            }
            set
            {
                    FSourceStream = value;
            }
        }

        
        [System.ComponentModel.Browsable(false)]
        public TList SourceRefList
        {
            get
            {
                TList Result = null;
                Result = FSourceRefList;
                return Result;
            }
            set
            {
                    FSourceRefList = value;
            }
        }

        
        /// <summary>
        /// Set by Compile during a definition pass and freed at the end of the following
        /// non-definition pass.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public TRaveCompiler Compiler
        {
            get
            {
                TRaveCompiler Result = null;
                Result = FCompiler;
                return Result;
            }
            set
            {
                    FCompiler = value;
            }
        }

        
        [System.ComponentModel.Browsable(false)]
        public TStrings EventList
        {
            get
            {
                TStrings Result = null;
                Result = FEventList;
                return Result;
            }
            set
            {
                    FEventList = value;
            }
        }

        
        [System.ComponentModel.Browsable(false)]
        public TRaveProjectItem ProjectItem
        {
            get
            {
                TRaveProjectItem Result = null;
                Result = FProjectItem;
                return Result;
            }
            set
            {
                    FProjectItem = value;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public TRaveProjectItem ProjectManager
        {
            get
            {
                TRaveProjectItem Result = null;
                Result = FProjectManager;
                return Result;
            }
            set
            {
                    FProjectManager = value;
            }
        }

        
        /// <summary>
        /// Assigning a module here bypasses the lazy owner lookup in GetParentModule.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public TRCPUModule ParentModule
        {
            get
            {
                TRCPUModule Result = null;
                Result = GetParentModule();
                return Result;
            }
            set
            {
                    FParentModule = value;
            }
        }

        /// <summary>
        /// Checks the modules of the direct child project items of aProjectItem by exact name, then
        /// climbs to its owner. At the topmost item, the item's own Module is the last candidate.
        /// </summary>
        private static TRCPUModule FindModuleInProject(TRaveProjectItem aProjectItem, string aModuleName)
        {
            TRCPUModule Result = null;
            TRCPUModule Module_ = null;
            for (int I = 0, stop = TComponentHelper.get_ComponentCount(aProjectItem) - 1; I <= stop; I++)
            {
                if (TComponentHelper.get_Components(aProjectItem, I) is TRaveProjectItem)
                {
                    Module_ = ((TRaveProjectItem)TComponentHelper.get_Components(aProjectItem, I)).Module as TRCPUModule;
                    if (Module_ != null && RvUtil.SameStr(Module_.ModuleName, aModuleName))
                    {
                        Result = Module_;
                        return Result;
                    }
                }
            }
            // The search climbs one owner level per call, so the nearest match to the starting
            // item wins over one higher in the tree.
            if (TComponentHelper.get_Owner(aProjectItem) is TRaveProjectItem)
            {
                Result = FindModuleInProject((TRaveProjectItem)TComponentHelper.get_Owner(aProjectItem),aModuleName);
            }
            else
            {
                Result = aProjectItem.Module as TRCPUModule;
                if (Result != null && !RvUtil.SameStr(Result.ModuleName, aModuleName))
                {
                    Result = null;
                }
            }
            return Result;
        }

        /// <summary>
        /// Runs the same search as FindModuleInProject. ModuleName is passed by reference but is
        /// never changed here.
        /// </summary>
        private static TRCPUModule FindRequestedModule(ref string ModuleName, TRaveProjectItem aProjectItem)
        {
            TRCPUModule Result = null;
            TRCPUModule Module_ = null;
            for (int I = 0, stop = TComponentHelper.get_ComponentCount(aProjectItem) - 1; I <= stop; I++)
            {
                if (TComponentHelper.get_Components(aProjectItem, I) is TRaveProjectItem)
                {
                    Module_ = ((TRaveProjectItem)TComponentHelper.get_Components(aProjectItem, I)).Module as TRCPUModule;
                    if (Module_ != null && RvUtil.SameStr(Module_.ModuleName, ModuleName))
                    {
                        Result = Module_;
                        return Result;
                    }
                }
            }
            if (TComponentHelper.get_Owner(aProjectItem) is TRaveProjectItem)
            {
                Result = FindRequestedModule(ref ModuleName,(TRaveProjectItem)TComponentHelper.get_Owner(aProjectItem));
            }
            else
            {
                Result = aProjectItem.Module as TRCPUModule;
                if (Result != null && !RvUtil.SameStr(Result.ModuleName, ModuleName))
                {
                    Result = null;
                }
            }
            return Result;
        }

        /// <summary>
        /// Depth-first search. It checks the module's own scope first and stores a hit in
        /// FoundModule. At depth 0 the search always goes on into used modules; deeper than that,
        /// only when SearchList is given. BaseID is overwritten on each call, so it is null after
        /// any subtree that misses.
        /// </summary>
        private static void FindIdInModules(string ID, TStringList SearchList, TRCPUModule Module, ref TRCPUModule FoundModule, ref TBaseID BaseID, int Depth)
        {
            int Index = 0;
            TRCPUModule SubModule = null;
            BaseID = Module.FindInternalID(ID);
            if (BaseID != null)
            {
                FoundModule = Module;
            }
            else 
            if (SearchList != null || Depth == 0)
            {
                for (int I = 0, stop = Module.UsedModules.Count - 1; I <= stop; I++)
                {
                    SubModule = (Module.UsedModules.get_Items(I)) as TRCPUModule;
                    if (SubModule != null)
                    {
                        if (SearchList != null)
                        {
                            // A name already in SearchList is skipped, which stops cycles between
                            // modules that use each other.
                            if (SearchList.Find(SubModule.ModuleName, ref Index))
                            {
                                continue;
                            }
                            SearchList.Add(SubModule.ModuleName);
                        }
                        FindIdInModules(ID, SearchList, SubModule, ref FoundModule, ref BaseID, Depth + 1);
                    }
                    // Stops at the first hit, so earlier UsedModules entries take priority over
                    // later ones.
                    if (BaseID != null)
                    {
                        break;
                    }
                }
            }
        }

    }
    /// <summary>
    /// Turns types into pairs of module index and type index relative to one owning module, and
    /// back again.
    /// </summary>
    [TUnitName("Taldara.Rave.RvLEModule")]
    public class TModuleTypeHelper: TTypeHelper
    {
        public TRCPUModule FModule;
        public TModuleTypeHelper(TRCPUModule AModule)
        {
            FModule = AModule;
        }
        
        /// <summary>
        /// The pair (0, 0) means no type and returns null. Otherwise the module index is resolved
        /// as in IndexToModule, and the type index is 1-based within that module.
        /// </summary>
        public override TBaseType IndexToType(int ModuleIndex, int TypeIndex)
        {
            TRCPUModule Module_ = null;
            TBaseType Result = null;
            if (ModuleIndex == 0 && TypeIndex == 0)
            {
                Result = null;
                return Result;
            }
            if (ModuleIndex == 0)
            {
                Module_ = Module;
            }
            else
            {
                Module_ = Module.IndexToModule(ModuleIndex);
            }
            Result = Module_.IndexToType(TypeIndex);
            return Result;
        }

        
        /// <summary>
        /// The type's Owner must be a TRCPUModule. For example, a type with Index 4 owned by
        /// UsedModules[1] gives ModuleIndex 2 and TypeIndex 4.
        /// </summary>
        public override void TypeToIndex(TBaseType BaseType, ref int ModuleIndex, ref int TypeIndex)
        {
            TRCPUModule Module_ = (TRCPUModule)BaseType.Owner;
            ModuleIndex = Module.ModuleToIndex(Module_);
            TypeIndex = Module_.TypeToIndex(BaseType);
        }
        
        [System.ComponentModel.Browsable(false)]
        public TRCPUModule Module
        {
            get
            {
                TRCPUModule Result = null;
                Result = FModule;
                return Result;
            }
        }
    }
}
