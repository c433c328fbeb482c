/*
 * Holds process-wide static state for a configuration form: the form instance, several logo and
 * email strings, and internal selection and password values. The static constructor first brings
 * up the UI, file-dialog, certificate, image and connection types in a fixed order, then calls the
 * empty InitializeUnit. Because the fields are static, every reader sees the most recent value
 * written. Strings start as null and the bool starts as false.
 */
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;
using System.Runtime.CompilerServices;
using untClasseCertificadoDigital.Units;
using untConnect.Units;
using untConsts.Units;
using untImagem.Units;

namespace untConfigurador.Units {
	public sealed class untConfigurador {
		/// <summary>
		/// Single shared reference to the configuration form; it stays null until some code assigns
		/// it.
		/// </summary>
		public static TfrmConfigurador frmConfigurador;
		/// <summary>
		/// These four logo paths and the email header are public statics, so any code in the
		/// program can read or overwrite them.
		/// </summary>
		public static string vLogomarca;
		public static string vLogomarcaDANFE;
		public static string vLogomarcaDANFENFCe;
		public static string vLogomarcaCFe;
		public static string vEmailCabec;
		/// <summary>
		/// Internal members are visible only inside this assembly; code in other assemblies cannot
		/// read them.
		/// </summary>
		internal static string CertificadoSelecionado;
		/// <summary>
		/// Defaults to false until it is set.
		/// </summary>
		internal static bool Primeira;
		internal static string vSenhaADM;

		/// <summary>
		/// The order below is the order in which dependencies initialize; a type listed later can
		/// rely on every type listed before it having run its constructor.
		/// </summary>
		static untConfigurador() {
			RuntimeHelpers.RunClassConstructor(typeof(untConfigurador).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Messages).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Variants).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Dialogs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Grids).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ValEdit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ExtCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ComCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Buttons).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(StdCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ImgList).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ButtonGroup).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untClasseConfig.Units.untClasseConfig).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(FileCtrl).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ExtDlgs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untRotinas.Units.untRotinas).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Spin).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Forms).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untClasseCertificadoDigital.Units.untClasseCertificadoDigital).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untConsts.Units.untConsts).TypeHandle);
			// Initializing untImagem here also initializes its own UI dependencies; any of those
			// already done return immediately.
			RuntimeHelpers.RunClassConstructor(typeof(untImagem.Units.untImagem).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untConnect.Units.untConnect).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
			InitializeUnit();
		}

		/// <summary>
		/// Called exactly once, from the static constructor, after every listed dependency is
		/// ready.
		/// </summary>
		public static void InitializeUnit() {
		}

		private sealed class UnitTypes {
			private TfrmConfigurador TfrmConfigurador;
		}
	}
}
