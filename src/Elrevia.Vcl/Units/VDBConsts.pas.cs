/*
 * Declares the resource keys for the texts of the data-aware controls. Each constant joins the
 * unit name and the text's name with a colon and is marked with TResourceKeyString. It is passed
 * to LoadResString to get the displayed text, as is done for the remote login caption.
 * Initialization only runs the System unit's constructor.
 */
namespace Elrevia.Vcl.Units
{
	using System; // base
	using System.Collections; // base
	using System.ComponentModel; // base
	using System.Diagnostics; // base
	using System.IO; // base
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices; // base

	using Elrevia.Delphi; // base
	using Elrevia.Vcl;
	using WColor = Elrevia.Vcl.TColor; // base
	using WFont = Elrevia.Vcl.TFont;
	using TObject = System.Object; // base
	using APPL = System.Environment; // base
#pragma warning disable 0219, 0414, 0169

	public sealed class VDBConsts {
		#region const
		#pragma warning restore CS1574, CS1584, CS1591
		/// <summary>
		/// The value is the lookup key, not the text shown. The displayed text comes from whatever
		/// resource is stored under this key.
		/// </summary>
		[Elrevia.Delphi.TResourceKeyString] public const string SFirstRecord = "Elrevia.Vcl.VDBConsts:SFirstRecord";
		[Elrevia.Delphi.TResourceKeyString] public const string SPriorRecord = "Elrevia.Vcl.VDBConsts:SPriorRecord";
		[Elrevia.Delphi.TResourceKeyString] public const string SNextRecord = "Elrevia.Vcl.VDBConsts:SNextRecord";
		[Elrevia.Delphi.TResourceKeyString] public const string SLastRecord = "Elrevia.Vcl.VDBConsts:SLastRecord";
		[Elrevia.Delphi.TResourceKeyString] public const string SInsertRecord = "Elrevia.Vcl.VDBConsts:SInsertRecord";
		[Elrevia.Delphi.TResourceKeyString] public const string SDeleteRecord = "Elrevia.Vcl.VDBConsts:SDeleteRecord";
		[Elrevia.Delphi.TResourceKeyString] public const string SEditRecord = "Elrevia.Vcl.VDBConsts:SEditRecord";
		[Elrevia.Delphi.TResourceKeyString] public const string SPostEdit = "Elrevia.Vcl.VDBConsts:SPostEdit";
		[Elrevia.Delphi.TResourceKeyString] public const string SCancelEdit = "Elrevia.Vcl.VDBConsts:SCancelEdit";
		[Elrevia.Delphi.TResourceKeyString] public const string SConfirmCaption = "Elrevia.Vcl.VDBConsts:SConfirmCaption";
		[Elrevia.Delphi.TResourceKeyString] public const string SRefreshRecord = "Elrevia.Vcl.VDBConsts:SRefreshRecord";
		[Elrevia.Delphi.TResourceKeyString] public const string SDeleteRecordQuestion = "Elrevia.Vcl.VDBConsts:SDeleteRecordQuestion";
		[Elrevia.Delphi.TResourceKeyString] public const string SDeleteMultipleRecordsQuestion = "Elrevia.Vcl.VDBConsts:SDeleteMultipleRecordsQuestion";
		[Elrevia.Delphi.TResourceKeyString] public const string SDataSourceFixed = "Elrevia.Vcl.VDBConsts:SDataSourceFixed";
		[Elrevia.Delphi.TResourceKeyString] public const string SNotReplicatable = "Elrevia.Vcl.VDBConsts:SNotReplicatable";
		[Elrevia.Delphi.TResourceKeyString] public const string SPropDefByLookup = "Elrevia.Vcl.VDBConsts:SPropDefByLookup";
		[Elrevia.Delphi.TResourceKeyString] public const string STooManyColumns = "Elrevia.Vcl.VDBConsts:STooManyColumns";
		/// <summary>
		/// RemoteLoginDialog reads this key to set its dialog caption.
		/// </summary>
		[Elrevia.Delphi.TResourceKeyString] public const string SRemoteLogin = "Elrevia.Vcl.VDBConsts:SRemoteLogin";
		[Elrevia.Delphi.TResourceKeyString] public const string SDataBindings = "Elrevia.Vcl.VDBConsts:SDataBindings";
		#pragma warning disable CS1574, CS1584, CS1591
		#endregion /* const */





		#region implementation
		#pragma warning restore CS1574, CS1584, CS1591

		// Initialization code for this unit
		public static new void __Init__() 
		{
		}

		#region Class Constructor
		/// <summary>
		/// Only the System unit's constructor is run first, and __Init__ is empty.
		/// </summary>
		static VDBConsts() {
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			VDBConsts.__Init__();
		}
		#endregion /* Class Constructor */
		#pragma warning disable CS1574, CS1584, CS1591
		#endregion /* implementation */
	}
}
