/*
 * Keeps a two-level registry of callable functions: a sorted list of upper-cased module names,
 * where each entry holds a sorted list of upper-cased function names with their procedure objects.
 * The static constructor builds the registry and points the register, unregister and module
 * delegates on RvClass at the methods here, so other code registers through those delegates. A
 * finalize handler later clears and frees the registry and the runner.
 */
using System;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;
using Taldara.Rave;

namespace Taldara.Rave.Units
{
    public sealed class RvLERun
    {
        public static TRCPURunner RCPURunner;
        public static TStringList ModuleRegList;
        static RvLERun()
        {
            ModuleRegList = null;
            Elrevia.Delphi.Units.System.AddFinalizeHandler(new Elrevia.Delphi._FinalizeHandler(Finalization));
            InitializeRunner();
        }
        /// <summary>
        /// Looks up or creates the list for the module, upper-casing the name so lookups ignore
        /// case, then adds the upper-cased FuncName with Proc as its object to that list.
        /// </summary>
        internal static void RCPURegisterFunc(Object Proc, string FuncName, string ModuleName)
        {
            TStringList StrList;
            int N = 0;
            // Does nothing once Finalization has freed the list and set it to null.
            if (ModuleRegList != null)
            {
                if (ModuleRegList.Find(SysUtils.UpperCase(ModuleName), ref N))
                {
                    StrList = (TStringList)ModuleRegList.get_Objects(N);
                }
                else
                {
                    StrList = new TStringList();
                    // Sorted must be on, because the Find calls used for lookups need a sorted
                    // list.
                    StrList.Sorted = true;
                    ModuleRegList.AddObject(SysUtils.UpperCase(ModuleName), StrList);
                }
                StrList.AddObject(SysUtils.UpperCase(FuncName), Proc);
            }
        }
        /// <summary>
        /// Removes the upper-cased FuncName from its module's list; if that empties the list, it
        /// frees the list and deletes the module entry, so a module name stays only while it has
        /// functions. Unknown module or function names are ignored.
        /// </summary>
        internal static void RCPUUnregisterFunc(string FuncName, string ModuleName)
        {
            TStringList StrList;
            int N = 0, M = 0;
            if ((ModuleRegList != null))
            {
                if (ModuleRegList.Find(SysUtils.UpperCase(ModuleName), ref N))
                {
                    StrList = (TStringList)ModuleRegList.get_Objects(N);
                    if (StrList.Find(SysUtils.UpperCase(FuncName), ref M))
                    {
                        StrList.Delete(M);
                        if (StrList.Count == 0)
                        {
                            object Obj = StrList;
                            SysUtils.FreeAndNil(ref Obj);
                            StrList = Obj as TStringList;
                            // N is still the module's index from the first Find, since only the
                            // inner list has changed.
                            ModuleRegList.Delete(N);
                        }
                    }
                }
            }
        }
        internal static void RCPURegisterModule(TRaveModule Module)
        {
        }
        /// <summary>
        /// Clears the entries first, then frees the list and the runner; both fields end up null,
        /// so later register and unregister calls do nothing.
        /// </summary>
        public static void Finalization()
        {
            RvUtil.ClearStringList(ModuleRegList);
            object List = ModuleRegList;
            SysUtils.FreeAndNil(ref List);
            ModuleRegList = List as TStringList;
            object Runner = RCPURunner;
            SysUtils.FreeAndNil(ref Runner);
            RCPURunner = Runner as TRCPURunner;
        }
        public static void InitializeRunner()
        {
            ModuleRegList = new TStringList();
            ModuleRegList.Sorted = true;
            RCPURunner = null;
            RvClass.RegisterFuncProc = new RegisterFuncProc2(RCPURegisterFunc);
            // Set only when no handler is bound yet, so a handler already installed is kept;
            // RegisterFuncProc, by contrast, is always overwritten.
            if (RvClass.RegisterRaveFuncProc == null)
            {
                RvClass.RegisterRaveFuncProc = new RegisterRaveFuncProc2(RCPURegisterFunc);
            }
            RvClass.UnregisterFuncProc = new UnregisterFuncProc2(RCPUUnregisterFunc);
            RvClass.RegisterRaveModuleProc = new RegisterModuleProc(RCPURegisterModule);
        }
    }
}
