/*
 * Holds static hook delegates that a host such as a designer can assign, plus static wrappers that
 * call a hook when it is set and otherwise do nothing, return a default, or fall back to a local
 * action. It also keeps a sorted registry from class name to module name.
 * RegisterRaveModuleClasses fills that registry, and FindRaveClassModule and GetSupportedClass
 * read it. The static constructor resets most hooks and the registry to null, forces the class
 * constructors of the units this one depends on, and then calls Initialize. A set of "Caller"
 * methods forward a single call to a method on a component or page.
 */
namespace Taldara.Rave.Units
{
    using System;
    using System.Runtime.InteropServices;
    using Elrevia.Delphi;
    using Elrevia.Vcl;
    using Elrevia.Vcl.Units;
    using Taldara.Rave.Units;

    public sealed partial class RvClass
    {
        /// <summary>
        /// Hook used by RegisterRaveGroup; while it is null, group registration is skipped.
        /// </summary>
        public static GroupDescriptionProc RegisterRaveGroupProc;

        /// <summary>
        /// Hook used by RegisterRaveFunc, which takes the function object, its name and its module
        /// name.
        /// </summary>
        public static RegisterRaveFuncProc2 RegisterRaveFuncProc;

        public static RefreshProc ModifiedProc;

        /// <summary>
        /// Hook used by RegisterFunc; it is paired with UnregisterFuncProc below, and both are
        /// keyed by function name and module name.
        /// </summary>
        public static RegisterFuncProc2 RegisterFuncProc;

        public static UnregisterFuncProc2 UnregisterFuncProc;

        /// <summary>
        /// Hook used by EnumRaveCompilers to fill a caller-supplied string list.
        /// </summary>
        public static SyntaxNameListProc EnumRaveCompilersProc;

        /// <summary>
        /// Hook used by RaveCreateShortCut; while it is null, no shortcut is created.
        /// </summary>
        public static MenuItemShortcutProc CreateShortCutProc;

        public static ReadStreamHelperProc LoadModulesProc;

        public static WriteStreamHelperProc SaveModulesProc;

        /// <summary>
        /// Hook used by RegisterRaveModule.
        /// </summary>
        public static RegisterModuleProc RegisterRaveModuleProc;

        /// <summary>
        /// Hook used by RaveCompileStatus; while it is null, a non-null status is reported through
        /// RvDefine.RaveError instead.
        /// </summary>
        public static CompileStatusProc CompileStatusProc;

        public static TRaveDesigner CurrentDesigner;

        public static TRaveModule CompileModule;

        public static int ErrorLine;

        public static int ErrorCol;

        /// <summary>
        /// Sorted list whose strings are class names and whose objects are RaveDefinitionHolder
        /// instances carrying the module name. It stays null until the first
        /// RegisterRaveModuleClasses call, and FindRaveClassModule treats null as an empty
        /// registry.
        /// </summary>
        internal static TStringList RaveModuleClassList;

        static RvClass()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RvClass).TypeHandle);
            // Hooks start unset, so every wrapper below takes its fallback path until a host
            // assigns them.
            RegisterRaveGroupProc = null;
            RegisterRaveComponentsProc = null;
            RegisterRaveClassesProc = null;
            RegisterRaveFuncProc = null;
            RaveNameChangeProc = null;
            AddComponentProc = null;
            DeleteComponentProc = null;
            OpenProjectItemProc = null;
            RegisterRavePropertiesProc = null;
            GetComponentNamesProc = null;
            ModifiedProc = null;
            RegisterFuncProc = null;
            UnregisterFuncProc = null;
            EnumRaveCompilersProc = null;
            ContinuationComponent = null;
            SetPropDescProc = null;
            GetPropDescProc = null;
            CreateRaveModuleProc = null;
            PrepareRaveModuleProc = null;
            RegisterRaveDataObjectProc = null;
            RegisterRaveModuleProc = null;
            CompileStatusProc = null;
            PropertyVisibleProc = null;
            CurrentDesigner = null;
            CompileModule = null;
            RaveModuleClassList = null;
            // Forces the class constructors of the dependent units in this order, so their static
            // state exists before Initialize runs and before any wrapper is used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Messages).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Controls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Graphics).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.StdCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Forms).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Buttons).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.ExtCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.TypInfo).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RvDefine).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RvUtil).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RpDefine).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RpBase).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Variants).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Types).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Dialogs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RvProj).TypeHandle);
            // Runs last, after all dependent units are set up; the method body is empty.
            Initialize();
        }

        /// <summary>
        /// Static entry point that forwards to Parent.SetDepth with the child control and the depth
        /// adjustment.
        /// </summary>
        public static void SetDepthCaller(TRaveComponent Parent, TRaveComponent Control, int Adjustment)
        {
            Parent.SetDepth(Control, Adjustment);
        }

        /// <summary>
        /// Forwards to RaveControl.SaveAdjusted; it pairs with RestoreAdjustedCaller below.
        /// </summary>
        public static void SaveAdjustedCaller(TRaveControl RaveControl)
        {
            RaveControl.SaveAdjusted();
        }

        /// <summary>
        /// Forwards to RaveControl.RestoreAdjusted, the counterpart of SaveAdjustedCaller.
        /// </summary>
        public static void RestoreAdjustedCaller(TRaveControl RaveControl)
        {
            RaveControl.RestoreAdjusted();
        }

        /// <summary>
        /// Registers the page class under an empty group name, then maps six component factories to
        /// the module name "RvClass". After this runs, FindRaveClassModule returns "RvClass" for
        /// each of those class names.
        /// </summary>
        public static void RaveRegister()
        {
            RegisterRaveComponents("", 
                new TRaveComponent.RaveComponentClass[]
                {
                    TRavePage.PageFactory.Instance
                });
            RegisterRaveModuleClasses("RvClass", 
                new TRaveComponent.RaveComponentClass[]
                {
                    TRaveComponent.RaveComponentClass.Instance2, 
                    TRaveControl.cs.ss, 
                    TRaveContainerControl.TRaveContainerControlClassInfo.containerControlPrototype, 
                    TRaveContainerComponent.ContainerComponentFactory.Instance, 
                    TRaveProjectItem.ProjectItemFactory.Instance, 
                    TRavePage.PageFactory.Instance
                });
        }

        /// <summary>
        /// Forwards to Component.PrintAll with the report that receives the output.
        /// </summary>
        public static void PrintAllCaller(TRaveComponent Component, TBaseReport Report)
        {
            Component.PrintAll(Report);
        }

        /// <summary>
        /// Forwards to Page.Paint with the target canvas.
        /// </summary>
        public static void PagePaintCaller(TRavePage Page, TCanvas Canvas)
        {
            Page.Paint(Canvas);
        }

        /// <summary>
        /// Casts the runtime helper's result for Component to RaveComponentClass and calls
        /// UseMaster on it; if the result is not that type, the as-cast yields null and the call
        /// throws.
        /// </summary>
        public static bool UseMasterCaller(TRaveComponent Component)
        {
            return (Elrevia.Delphi.Units.System.__nef0726f7190bd53527b35cfc(Component) as TRaveComponent.RaveComponentClass).UseMaster();
        }

        /// <summary>
        /// Forwards to Component.SaveDesigned; it pairs with RestoreDesignedCaller.
        /// </summary>
        public static void SaveDesignedCaller(TRaveComponent Component)
        {
            Component.SaveDesigned();
        }

        public static void RestoreDesignedCaller(TRaveComponent Component)
        {
            Component.RestoreDesigned();
        }

        /// <summary>
        /// Forwards to Component.InitData.
        /// </summary>
        public static void InitDataCaller(TRaveComponent Component)
        {
            Component.InitData();
        }

        /// <summary>
        /// Passes the four property-name lists for a class to the host; without a hook, nothing is
        /// recorded.
        /// </summary>
        public static void RegisterRaveProperties([In] TRaveComponent.RaveComponentClass ComponentClass, [In] string Level1Props, [In] string Level2Props, [In] string DevProps, [In] string HideProps)
        {
            if (RegisterRavePropertiesProc != null)
            {
                RegisterRavePropertiesProc.Invoke(ComponentClass, Level1Props, Level2Props, DevProps, HideProps);
            }
        }

        /// <summary>
        /// Passes a property description for a class to the host; without a hook, the description
        /// is dropped.
        /// </summary>
        public static void SetPropDesc([In] TRaveComponent.RaveComponentClass CompClass, [In] string PropName, [In] string PropDesc)
        {
            if (SetPropDescProc != null)
            {
                SetPropDescProc.Invoke(CompClass, PropName, PropDesc);
            }
        }

        /// <summary>
        /// Returns the hook's answer; without a hook, every property reads as not visible (false).
        /// </summary>
        public static bool PropertyVisible(ClassRef ComponentClass, string PropertyName)
        {
            if (PropertyVisibleProc != null)
            {
                return PropertyVisibleProc.Invoke(ComponentClass, PropertyName);
            }
            return false;
        }

        public static void RegisterRaveGroup([In] string GroupName, [In] string Description)
        {
            if (RegisterRaveGroupProc != null)
            {
                RegisterRaveGroupProc.Invoke(GroupName, Description);
            }
        }

        /// <summary>
        /// With a hook, the whole array goes to the host in one call. Without one, each class is
        /// registered through Classes.RegisterClass, and GroupName is not used.
        /// </summary>
        public static void RegisterRaveComponents([In] string GroupName, [In] params TRaveComponent.RaveComponentClass[] RaveClasses)
        {
            if (RegisterRaveComponentsProc != null)
            {
                RegisterRaveComponentsProc.Invoke(GroupName, RaveClasses);
            }
            else
            {
                // A null array gives LastIndex -1, so the loop does not run; with three classes,
                // LastIndex is 2 and indices 0 to 2 are registered.
                int LastIndex = ((RaveClasses != null) ? RaveClasses.Length : 0) - 1;
                for (int I = 0; I <= LastIndex; ++I)
                {
                    Elrevia.Vcl.Units.Classes.RegisterClass(RaveClasses[I]);
                }
            }
        }

        /// <summary>
        /// Performs the three registrations in order: the group first, then the components under
        /// that group, then the class-to-module mapping.
        /// </summary>
        public static void RegisterRaveComponents([In] string GroupName, [In] string Description, [In] string ModuleName, [In] params TRaveComponent.RaveComponentClass[] RaveClasses)
        {
            RegisterRaveGroup(GroupName, Description);
            RegisterRaveComponents(GroupName, RaveClasses);
            RegisterRaveModuleClasses(ModuleName, RaveClasses);
        }

        /// <summary>
        /// Forwards the classes to the host; without a hook, this call does nothing.
        /// </summary>
        public static void RegisterRaveClasses([In] params TRaveComponent.RaveComponentClass[] RaveClasses)
        {
            if (RegisterRaveClassesProc != null)
            {
                RegisterRaveClassesProc.Invoke(RaveClasses);
            }
        }

        /// <summary>
        /// Maps each class name in RaveClasses to ModuleName in the registry, creating the registry
        /// on first use.
        /// </summary>
        public static void RegisterRaveModuleClasses([In] string ModuleName, [In] params TRaveComponent.RaveComponentClass[] RaveClasses)
        {
            if (RaveModuleClassList == null)
            {
                RaveModuleClassList = new TStringList();
                // Find depends on the list being sorted, and with Sorted set, AddObject inserts
                // each name in order.
                RaveModuleClassList.Sorted = true;
            }
            int LastIndex = ((RaveClasses != null) ? RaveClasses.Length : 0) - 1;
            for (int I = 0; I <= LastIndex; ++I)
            {
                // A holder is added only when the runtime helper, applied to the name's current
                // module and "", yields 0. FindRaveClassModule returns "" for names not yet
                // listed, so a name that already maps to a module keeps its first module.
                if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(FindRaveClassModule(TRaveComponent.ClassName(RaveClasses[I])), "") == 0)
                {
                    RaveDefinitionHolder Holder = new RaveDefinitionHolder();
                    Holder.ModuleName = ModuleName;
                    RaveModuleClassList.AddObject(TRaveComponent.ClassName(RaveClasses[I]), Holder);
                }
            }
        }

        /// <summary>
        /// Looks up the class name in the sorted registry. It returns the holder's ModuleName, or
        /// "" when the registry is null or the name is absent.
        /// </summary>
        public static string FindRaveClassModule([In] string ClassName)
        {
            int Idx = default(int);
            if ((RaveModuleClassList != null) && RaveModuleClassList.Find(ClassName, out Idx))
            {
                return (RaveModuleClassList.get_Objects(Idx) as RaveDefinitionHolder).ModuleName;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Walks up the class hierarchy until it finds a class with a registered module, and
        /// returns that class's name, not the module name. For example, an unregistered subclass of
        /// TRavePage returns "TRavePage" once RaveRegister has run.
        /// </summary>
        public static string GetSupportedClass(ClassRef RaveClass)
        {
            string Result = FindRaveClassModule(TObjectHelper.ClassName(RaveClass));
            if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Result, "") == 0)
            {
                // Recursing on the parent class lets subclasses inherit support from the nearest
                // registered ancestor.
                Result = GetSupportedClass(TObjectHelper.ClassParent(RaveClass));
            }
            else
            {
                Result = TObjectHelper.ClassName(RaveClass);
            }
            return Result;
        }

        public static void RegisterRaveFunc([In] object Func, [In] string FuncName, [In] string ModuleName)
        {
            if (RegisterRaveFuncProc != null)
            {
                RegisterRaveFuncProc.Invoke(Func, FuncName, ModuleName);
            }
        }

        /// <summary>
        /// Notifies the host of a new component. The call is suppressed while
        /// RvDefine.HoldAddDeleteComponents is true, and also when no hook is set.
        /// </summary>
        public static void AddComponent(TRaveComponent Component)
        {
            if (!RvDefine.HoldAddDeleteComponents && (AddComponentProc != null))
            {
                AddComponentProc.Invoke(Component);
            }
        }

        /// <summary>
        /// Builds a module from the stream through the host; without a hook it returns null, so
        /// callers must handle a null module.
        /// </summary>
        public static TRaveModule CreateRaveModule(TStream Stream, TRaveProjectItem Owner, TRaveProjectItem ProjectItem)
        {
            if (CreateRaveModuleProc != null)
            {
                return CreateRaveModuleProc.Invoke(Stream, Owner, ProjectItem);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Hands the module to the host; without a hook, this call does nothing.
        /// </summary>
        public static void RegisterRaveModule(TRaveModule Module)
        {
            if (RegisterRaveModuleProc != null)
            {
                RegisterRaveModuleProc.Invoke(Module);
            }
        }

        /// <summary>
        /// Notifies the host of a deleted component, under the same HoldAddDeleteComponents
        /// suppression as AddComponent.
        /// </summary>
        public static void DeleteComponent(TRaveComponent Component)
        {
            if (!RvDefine.HoldAddDeleteComponents && (DeleteComponentProc != null))
            {
                DeleteComponentProc.Invoke(Component);
            }
        }

        /// <summary>
        /// Asks the host to fill NameList with component names accepted by IncludeFunc; without a
        /// hook, NameList is left unchanged.
        /// </summary>
        public static void GetComponentNames(TIncludeFunc IncludeFunc, TRaveComponent Instance, int Data, TStrings NameList)
        {
            if (GetComponentNamesProc != null)
            {
                GetComponentNamesProc.Invoke(IncludeFunc, Instance, Data, NameList);
            }
        }

        /// <summary>
        /// With a hook, the host opens or closes the item. Without one, only pages react, by
        /// setting Active to Open; other item kinds are ignored.
        /// </summary>
        internal static void OpenProjectItem(TRaveProjectItem Item, bool Open)
        {
            if (OpenProjectItemProc != null)
            {
                OpenProjectItemProc.Invoke(Item, Open);
            }
            else if (Item is TRavePage)
            {
                (Item as TRavePage).Active = Open;
            }
        }

        /// <summary>
        /// Forwards the old and new components to the project manager's Changing method, but only
        /// when a project manager exists.
        /// </summary>
        public static void NotifyChanging(TRaveComponent OldItem, TRaveComponent NewItem)
        {
            if (RvProj.ProjectManager != null)
            {
                ((TRaveProjectItem) RvProj.ProjectManager).Changing(OldItem, NewItem);
            }
        }

        public static void EnumRaveCompilers(TStrings SyntaxNameList)
        {
            if (EnumRaveCompilersProc != null)
            {
                EnumRaveCompilersProc.Invoke(SyntaxNameList);
            }
        }

        public static void RegisterFunc([In] object Proc, [In] string FuncName, [In] string ModuleName)
        {
            if (RegisterFuncProc != null)
            {
                RegisterFuncProc.Invoke(Proc, FuncName, ModuleName);
            }
        }

        /// <summary>
        /// Asks the host to remove the function registered under this name and module.
        /// </summary>
        public static void UnregisterFunc(string FuncName, string ModuleName)
        {
            if (UnregisterFuncProc != null)
            {
                UnregisterFuncProc.Invoke(FuncName, ModuleName);
            }
        }

        /// <summary>
        /// Registers a data object factory under a name with the host.
        /// </summary>
        public static void RegisterRaveDataObject([In] string DataObjectName, [In] TRaveDataObject.DataObjectFactory DataObjectClass)
        {
            if (RegisterRaveDataObjectProc != null)
            {
                RegisterRaveDataObjectProc.Invoke(DataObjectName, DataObjectClass);
            }
        }

        /// <summary>
        /// Lets the host prepare the module for a project item; without a hook, this call does
        /// nothing.
        /// </summary>
        internal static void RavePrepareModule(TRaveProjectItem ProjectItem)
        {
            if (PrepareRaveModuleProc != null)
            {
                PrepareRaveModuleProc.Invoke(ProjectItem);
            }
        }

        /// <summary>
        /// Only Desc is required; Item defaults to null, Name to "", and both keys to shortcut 0.
        /// </summary>
        public static void RaveCreateShortCut(string Desc, [Optional] [DefaultParameterValue((object)null)] System.ComponentModel.Component Item, [Optional] [DefaultParameterValue("")] string Name, [Optional] [DefaultParameterValue((Elrevia.Vcl.TShortCut)0)] Elrevia.Vcl.TShortCut Key1, [Optional] [DefaultParameterValue((Elrevia.Vcl.TShortCut)0)] Elrevia.Vcl.TShortCut Key2)
        {
            if (CreateShortCutProc != null)
            {
                CreateShortCutProc.Invoke(Desc, Item, Name, Key1, Key2);
            }
        }

        /// <summary>
        /// The hook receives the status even when it is null. The fallback raises RaveError with
        /// ErrorMsg only for a non-null status, and ignores a null one.
        /// </summary>
        public static void RaveCompileStatus(TRaveCompileStatus CompileStatus)
        {
            if (CompileStatusProc != null)
            {
                CompileStatusProc.Invoke(CompileStatus);
            }
            else if (CompileStatus != null)
            {
                RvDefine.RaveError(CompileStatus.ErrorMsg);
            }
        }

        /// <summary>
        /// Called at the end of the static constructor, once all dependent units are initialised.
        /// </summary>
        public static void Initialize()
        {
        }
    }
}
