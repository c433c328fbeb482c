/*
 * Three login dialogs share one pattern. A TLoginDialog owned by the application is filled with
 * the known user name and shown modally. On OK, its user name and password are copied back through
 * the ref parameters, and the form is freed in a finally block either way. Initialization installs
 * these methods as Db's login hooks only where a hook is still null, so a hook set earlier is
 * kept; the screen cursor hook is always replaced.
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

	public sealed class DBLogDlg {
		#region Global
		#pragma warning restore CS1574, CS1584, CS1591
		/// <summary>
		/// On Cancel, the ref parameters keep their values and the result is false. A null or empty
		/// user name puts focus on the name field.
		/// </summary>
		public static  bool LoginDialog([In] string ADatabaseName, ref string AUserName, ref string APassword)
		{
			TLoginDialog D = new TLoginDialog(Forms.Application);
			
			try
			{
				D.DatabaseName.Caption = ADatabaseName;
				D.UserName.Text = AUserName;
				bool result = false;
				if (string.IsNullOrEmpty(AUserName))
				{
					D.ActiveControl = D.UserName;
				}
				if (D.ShowModal() == Controls.mrOk)
				{
					AUserName = D.UserName.Text;
					APassword = D.Password.Text;
					result = true;
				}
				return result;
			}
			finally
			{
				D.Free();
			}
		}

		/// <summary>
		/// When NameReadOnly is set, the name field is disabled and the empty-name focus rule is
		/// skipped.
		/// </summary>
		public static  bool LoginDialogEx([In] string ADatabaseName, ref string AUserName, ref string APassword, bool NameReadOnly)
		{
			TLoginDialog D = new TLoginDialog(Forms.Application);
			
			try
			{
				D.DatabaseName.Caption = ADatabaseName;
				D.UserName.Text = AUserName;
				bool result = false;
				if (NameReadOnly)
				{
					D.UserName.Enabled = false;
				}
				else if (string.IsNullOrEmpty(AUserName))
				{
					D.ActiveControl = D.UserName;
				}
				if (D.ShowModal() == Controls.mrOk)
				{
					AUserName = D.UserName.Text;
					APassword = D.Password.Text;
					result = true;
				}
				return result;
			}
			finally
			{
				D.Free();
			}
		}

		public static  bool RemoteLoginDialog(ref string AUserName, ref string APassword)
		{
			TLoginDialog D = new TLoginDialog(Forms.Application);
			
			try
			{
				// The caption is loaded from the SRemoteLogin resource key.
				D.Caption = Elrevia.Delphi.Units.System.LoadResString(typeof(VDBConsts), VDBConsts.SRemoteLogin);
				// With the database row hidden, the panel, both buttons and the form are shifted
				// up or shrunk by Bevel.Top. The bevel itself is not moved, so each line subtracts
				// the same value, for example 40 pixels if Bevel.Top is 40.
				D.Bevel.Visible = false;
				D.DatabaseName.Visible = false;
				D.Label3.Visible = false;
				D.Panel.Height = D.Panel.Height - D.Bevel.Top;
				D.OKButton.Top = D.OKButton.Top - D.Bevel.Top;
				D.CancelButton.Top = D.CancelButton.Top - D.Bevel.Top;
				D.Height = D.Height - D.Bevel.Top;
				D.UserName.Text = AUserName;
				bool result = false;
				if (string.IsNullOrEmpty(AUserName))
				{
					D.ActiveControl = D.UserName;
				}
				if (D.ShowModal() == Controls.mrOk)
				{
					AUserName = D.UserName.Text;
					APassword = D.Password.Text;
					result = true;
				}
				return result;
			}
			finally
			{
				D.Free();
			}
		}

		/// <summary>
		/// The index is narrowed to 16 bits before it becomes a TCursor.
		/// </summary>
		public static  void SetCursorType([In] int CurIndex)
		{
			Forms.Screen.Cursor = (TCursor)(short)CurIndex;
		}
		#pragma warning disable CS1574, CS1584, CS1591
		#endregion /* Global */





		// Initialization code for this unit
		public static new void __Init__() 
		{
			if (Db.LoginDialogProc == null)
			{
				#pragma warning disable CS0612, CS0618
				Db.LoginDialogProc = LoginDialog;
				#pragma warning restore CS0612, CS0618
			}
			if (Db.LoginDialogExProc == null)
			{
				#pragma warning disable CS0612, CS0618
				Db.LoginDialogExProc = LoginDialogEx;
				#pragma warning restore CS0612, CS0618
			}
			if (Db.RemoteLoginDialogProc == null)
			{
				#pragma warning disable CS0612, CS0618
				Db.RemoteLoginDialogProc = RemoteLoginDialog;
				#pragma warning restore CS0612, CS0618
			}
			#pragma warning disable CS0612, CS0618
			// Set even when a hook is already assigned, unlike the three login hooks above.
			Db.ScreenCursorProc = SetCursorType;
			#pragma warning restore CS0612, CS0618
		}

		#region Class Constructor
		static DBLogDlg() {
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Forms).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(StdCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ExtCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Db).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(VDBConsts).TypeHandle);
			DBLogDlg.__Init__();
		}
		#endregion /* Class Constructor */
	}
}
