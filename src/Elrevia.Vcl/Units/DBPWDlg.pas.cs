/*
 * Registers a modal password dialog as Db's password hook, and hands the dialog the session before
 * showing it.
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

	public sealed class DBPWDlg {

		#region Global
		#pragma warning restore CS1574, CS1584, CS1591
		/// <summary>
		/// Returns true only when the dialog closes with OK. The form is freed in every case,
		/// including when ShowModal throws.
		/// </summary>
		public static  bool PasswordDialog([In] IDBSession ASession)
		{
			TPasswordDialog D = new TPasswordDialog(Forms.Application);
			
			try
			{
				D.FSession = ASession;
				return D.ShowModal() == Controls.mrOk;
			}
			finally
			{
				D.Free();
			}
		}
		#pragma warning disable CS1574, CS1584, CS1591
		#endregion /* Global */





		// Initialization code for this unit
		public static new void __Init__() 
		{
			#pragma warning disable CS0612, CS0618
			// Assigned unconditionally, replacing any hook already present, unlike the login hooks
			// in DBLogDlg.
			Db.PasswordDialog = PasswordDialog;
			#pragma warning restore CS0612, CS0618
		}

		#region Class Constructor
		/// <summary>
		/// Db's constructor runs before __Init__, so the hook is written into an initialized Db.
		/// </summary>
		static DBPWDlg() {
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Forms).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(StdCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Db).TypeHandle);
			DBPWDlg.__Init__();
		}
		#endregion /* Class Constructor */
	}
}
