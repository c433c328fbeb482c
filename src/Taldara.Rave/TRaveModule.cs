using System;
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;
using Taldara.Rave.Units;

namespace Taldara.Rave
{
    /// <summary>
    /// The compiled event module of a project item (RvClass): its name, the project item and project
    /// manager it belongs to, and the calls the report engine makes on it. The script engine's
    /// TRCPUModule (RvLEModule) gives the working versions.
    /// </summary>
    [TUnitName("Taldara.Rave.RvClass")]
    public abstract class TRaveModule : IDisposable
    {
        public enum ModuleLoadFlags { rvml_Definition, rvml_Implementation, rvml_Both }
        public enum ModuleCreateMode { rvma_Definition, rvma_Implementation, rvma_Both }

        protected internal string FModuleName = "";
        protected internal TRaveProjectItem FProjectItem;
        protected internal TRaveProjectManager FProjectManager;

        public string ModuleName { get { return FModuleName; } }
        public TRaveProjectItem ProjectItem { get { return FProjectItem; } }
        public TRaveProjectManager ProjectManager { get { return FProjectManager; } }

        protected internal virtual void PostLoad() { }
        public abstract void SaveToStream(TStream Stream);
        public virtual void Changing(TRaveModule OldItem, TRaveModule NewItem) { }
        public abstract void Execute(int Position, ref object SuspendState);
        public virtual void BuildSource() { }
        public virtual void Compile(bool Definition) { }
        public virtual void EventConnect() { }
        public abstract void SetStringVar(string Name, string Value);
        public abstract string GetStringVar(string Name);
        public abstract void SetIntVar(string Name, int Value);
        public abstract int GetIntVar(string Name);
        public abstract void SetFloatVar(string Name, [Extended] double Value);
        public abstract double GetFloatVar(string Name);
        public abstract void PushParam(ref object Param);

        public virtual void Dispose() { }
    }
}
