/*
 * Keeps shared static state for a send form: the form, file, copy-count and printer strings, and a
 * run flag. When the class is first used, its static constructor initializes the UI types, the
 * reception and return-reception classes, the config, routines and constants types in that order,
 * then calls the empty InitializeUnit.
 */
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;
using System.Runtime.CompilerServices;
using untConsts.Units;
using untNFeRecepcao.Units;
using untNFeRetRecepcao.Units;

namespace untEnviaNFe.Units {
	public sealed class untEnviaNFe {
		/// <summary>
		/// Null until assigned; it is shared by all code that references this class.
		/// </summary>
		public static TfrmEnviaNFe frmEnviaNFe;
		public static string ArquivoEnv;
		/// <summary>
		/// The copy count is held as a string, not a number.
		/// </summary>
		public static string NumeroCopiasEnv;
		public static string ImpressoraEnv;
		/// <summary>
		/// Separate from the fields of the same name in untNFeRecepcao and untNFeRetRecepcao;
		/// setting one leaves the others unchanged.
		/// </summary>
		public static bool executar;

		static untEnviaNFe() {
			RuntimeHelpers.RunClassConstructor(typeof(untEnviaNFe).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Messages).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Variants).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Dialogs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Forms).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(StdCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ExtCtrls).TypeHandle);
			// Initializing untNFeRecepcao and untNFeRetRecepcao here pulls in their long
			// dependency chains before untClasseConfig is listed.
			RuntimeHelpers.RunClassConstructor(typeof(untNFeRecepcao.Units.untNFeRecepcao).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untClasseConfig.Units.untClasseConfig).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untRotinas.Units.untRotinas).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untNFeRetRecepcao.Units.untNFeRetRecepcao).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untConsts.Units.untConsts).TypeHandle);
			InitializeUnit();
		}

		public static void InitializeUnit() {
		}

		private sealed class UnitTypes {
			private TfrmEnviaNFe TfrmEnviaNFe;
		}
	}
}
