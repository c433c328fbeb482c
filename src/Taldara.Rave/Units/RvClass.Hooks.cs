namespace Taldara.Rave.Units
{
    using System;
    using Elrevia.Delphi;
    using Elrevia.Vcl;

    /// <summary>The RvClass unit's design-environment hooks (null until a designer assigns them) and its print state.</summary>
    public sealed partial class RvClass
    {
        public static Action<string, TRaveComponent.RaveComponentClass[]> RegisterRaveComponentsProc;
        public static Action<TRaveComponent.RaveComponentClass[]> RegisterRaveClassesProc;
        public static Action<TRaveComponent, string> RaveNameChangeProc;
        public static Action<TRaveComponent> AddComponentProc;
        public static Action<TRaveComponent> DeleteComponentProc;
        public static Action<TRaveProjectItem, bool> OpenProjectItemProc;
        public static Action<TRaveComponent.RaveComponentClass, string, string, string, string> RegisterRavePropertiesProc;
        public static Action<TIncludeFunc, TRaveComponent, int, TStrings> GetComponentNamesProc;
        public static Action<TRaveComponent.RaveComponentClass, string, string> SetPropDescProc;
        public static Func<TRaveComponent.RaveComponentClass, string, string> GetPropDescProc;
        public static Func<TStream, TRaveProjectItem, TRaveProjectItem, TRaveModule> CreateRaveModuleProc;
        public static Action<TRaveProjectItem> PrepareRaveModuleProc;
        public static Action<string, TRaveDataObject.DataObjectFactory> RegisterRaveDataObjectProc;
        public static Func<ClassRef, string, bool> PropertyVisibleProc;

        /// <summary>The band that is being continued on a new page; its stretched children print again.</summary>
        public static TRaveComponent ContinuationComponent;
    }

    public sealed partial class RvProj
    {
        /// <summary>The project manager the designer works on.</summary>
        public static TRaveProjectManager ProjectManager;
    }
}
