/*
 * Defines byte codes 0 to 12 that name field data types, and a static constructor that makes the
 * System, SysUtils, Windows and Classes units initialize before Initialize runs. A private nested
 * class holds one field for each data-library type, with arrays for the table, field and
 * transfer-flag lists.
 */
namespace Taldara.Rave.Units {
	using Elrevia.Delphi;
	using Elrevia.Delphi.Units;
	using Elrevia.Vcl;
	using Elrevia.Vcl.Units;
	
	public sealed class RvDLCommon {
		/// <summary>
		/// Codes run consecutively from 0 with no gaps, so each one names exactly one type. Because
		/// these are const fields, they are inlined into callers, and reading them does not run the
		/// static constructor.
		/// </summary>
		public const byte dt_String = 0;
		public const byte dt_Integer = 1;
		public const byte dt_Boolean = 2;
		public const byte dt_Float = 3;
		public const byte dt_Currency = 4;
		public const byte dt_BCD = 5;
		public const byte dt_Date = 6;
		public const byte dt_Time = 7;
		public const byte dt_DateTime = 8;
		public const byte dt_Blob = 9;
		public const byte dt_Memo = 10;
		public const byte dt_Graphic = 11;
		/// <summary>
		/// Int64 takes code 12, after Graphic, so the numeric order of the codes does not group
		/// related types together.
		/// </summary>
		public const byte dt_Int64 = 12;
		/// <summary>
		/// The listed unit class constructors run in order, so their static state is in place
		/// before Initialize is called.
		/// </summary>
		static RvDLCommon() {
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RvDLCommon).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.SysUtils).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Windows).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Classes).TypeHandle);
			Initialize();
		}

		/// <summary>
		/// The body is empty, but calling it from outside still forces the static constructor, and
		/// with it the unit initialization above, to run once first.
		/// </summary>
		public static void Initialize() {}

		/// <summary>
		/// Each field has the same name as its own type, and because the class is private, only
		/// RvDLCommon code can reach it.
		/// </summary>
		private sealed class DataLibraryBindings {
			TDLInformation TDLInformation;
			TDLConnectionConfigure TDLConnectionConfigure;
			TDLConnectionOpen TDLConnectionOpen;
			TDLConnectionClose TDLConnectionClose;
			TDLTableItem TDLTableItem;
			TDLTableItem[] TDLTableList;
			TDLTables TDLTables;
			TDLFieldItem TDLFieldItem;
			TDLFieldItem[] TDLFieldList;
			TDLFields TDLFields;
			TDLResultSetOpen TDLResultSetOpen;
			TDLResultSetClose TDLResultSetClose;
			TDLResultSetFirst TDLResultSetFirst;
			TDLResultSetNext TDLResultSetNext;
			TDLResultSetEOF TDLResultSetEOF;
			/// <summary>
			/// This is a plain array of booleans, one flag per entry, unlike the table and field
			/// lists, which hold item records.
			/// </summary>
			bool[] TDLTransferFieldList;
			TDLResultSetRow TDLResultSetRow;
			TDLResultSetFilter TDLResultSetFilter;
			TDLResultSetSort TDLResultSetSort;
			TDLErrorText TDLErrorText;
			TDLResultSetConfigure TDLResultSetConfigure;
			TDLGetTablesProc TDLGetTablesProc;
			TDLGetFieldsProc TDLGetFieldsProc;
			TDLConnectionCloseProc TDLConnectionCloseProc;
			TDLConnectionConfigureProc TDLConnectionConfigureProc;
			TDLConnectionOpenProc TDLConnectionOpenProc;
			TDLGetErrorTextProc TDLGetErrorTextProc;
			TDLInformationProc TDLInformationProc;
			TDLResultSetCloseProc TDLResultSetCloseProc;
			TDLResultSetEOFProc TDLResultSetEOFProc;
			TDLResultSetFirstProc TDLResultSetFirstProc;
			TDLResultSetGetRowProc TDLResultSetGetRowProc;
			TDLResultSetNextProc TDLResultSetNextProc;
			TDLResultSetOpenProc TDLResultSetOpenProc;
			TDLResultSetSetFilterProc TDLResultSetSetFilterProc;
			TDLResultSetSetSortProc TDLResultSetSetSortProc;
			TDLResultSetConfigureProc TDLResultSetConfigureProc;
			TDLQueryEditor TDLQueryEditor;
			TDLBuffer TDLBuffer;
		}
	}
}
