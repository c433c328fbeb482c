/*
 * Collects resource keys, each marked TResourceKeyStringAttribute, whose value is the prefix
 * Elrevia.Vcl.NetDataConst, a colon and the constant's own name. Being C# constants, the strings
 * are copied into every assembly that uses them at compile time, so changing one means rebuilding
 * those users. The static constructor only prepares other types and adds no data.
 */
namespace Elrevia.Vcl.Units {
    using Elrevia.Delphi;
    using Elrevia.Vcl;
    using System.Runtime.CompilerServices;

    public sealed class NetDataConst {
        /// <summary>
        /// Each value repeats its field name after the colon, so renaming a constant without its
        /// string, or the other way round, breaks that match.
        /// </summary>
        [TResourceKeyStringAttribute]
        public const string SDataTable = "Elrevia.Vcl.NetDataConst:SDataTable";
        [TResourceKeyStringAttribute]
        public const string SNeedDataSetToSave = "Elrevia.Vcl.NetDataConst:SNeedDataSetToSave";
        [TResourceKeyStringAttribute]
        public const string SNeedDataSetToLoad = "Elrevia.Vcl.NetDataConst:SNeedDataSetToLoad";
        [TResourceKeyStringAttribute]
        public const string SInvalidSourceDataSet = "Elrevia.Vcl.NetDataConst:SInvalidSourceDataSet";
        [TResourceKeyStringAttribute]
        public const string SNoBlobStreams = "Elrevia.Vcl.NetDataConst:SNoBlobStreams";
        [TResourceKeyStringAttribute]
        public const string SInvalidRecordBuffer = "Elrevia.Vcl.NetDataConst:SInvalidRecordBuffer";
        [TResourceKeyStringAttribute]
        public const string SRowNotInTable = "Elrevia.Vcl.NetDataConst:SRowNotInTable";
        [TResourceKeyStringAttribute]
        public const string SCantUseCalcField = "Elrevia.Vcl.NetDataConst:SCantUseCalcField";
        [TResourceKeyStringAttribute]
        public const string SUsupportedFieldType = "Elrevia.Vcl.NetDataConst:SUsupportedFieldType";
        [TResourceKeyStringAttribute]
        public const string SNoFilterOptions = "Elrevia.Vcl.NetDataConst:SNoFilterOptions";
        [TResourceKeyStringAttribute]
        public const string SNoDataTable = "Elrevia.Vcl.NetDataConst:SNoDataTable";
        [TResourceKeyStringAttribute]
        public const string SNoList = "Elrevia.Vcl.NetDataConst:SNoList";
        [TResourceKeyStringAttribute]
        public const string SNoRefresh = "Elrevia.Vcl.NetDataConst:SNoRefresh";
        [TResourceKeyStringAttribute]
        public const string SNoNesting = "Elrevia.Vcl.NetDataConst:SNoNesting";
        [TResourceKeyStringAttribute]
        public const string SCannotCreateDataSet = "Elrevia.Vcl.NetDataConst:SCannotCreateDataSet";
        [TResourceKeyStringAttribute]
        public const string SNoITypedList = "Elrevia.Vcl.NetDataConst:SNoITypedList";
        [TResourceKeyStringAttribute]
        public const string SNoIBindingList = "Elrevia.Vcl.NetDataConst:SNoIBindingList";
        [TResourceKeyStringAttribute]
        public const string SNoDeletion = "Elrevia.Vcl.NetDataConst:SNoDeletion";
        [TResourceKeyStringAttribute]
        public const string SNoPartialLocate = "Elrevia.Vcl.NetDataConst:SNoPartialLocate";
        [TResourceKeyStringAttribute]
        public const string SNoSearching = "Elrevia.Vcl.NetDataConst:SNoSearching";
        /// <summary>
        /// Reading a constant does not run this initializer, because constants are compiled in; it
        /// runs when __SystemInit or another static member is first used. The first call asks for
        /// this class's own initializer, which the runtime treats as already in progress on this
        /// thread and returns from at once. Then Elrevia.Delphi.Units.System is initialized before
        /// __SystemInit, whose body is empty, is called.
        /// </summary>
        static NetDataConst() {
            RuntimeHelpers.RunClassConstructor(typeof(NetDataConst).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            __SystemInit();
        }

        public static void __SystemInit() {
        }
    }
}
