/*
 * Holds shared state for a return-reception form: the form, receipt, model, copy and printer
 * strings, a run flag and an automation flag. On first use, its static constructor initializes the
 * UI types, then the message-header, receipt request and return, config, routines, request,
 * process, signing, constants, variables, connection and base types in that order, then calls the
 * empty InitializeUnit. All fields are static and default to null or false.
 */
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;
using System.Runtime.CompilerServices;
using untClasseAssinaturaDigital.Units;
using untClasseBase.Units;
using untClasseCabecMsg.Units;
using untClasseConfig.Units;
using untClasseConsReciNFe.Units;
using untClasseEnviNFe.Units;
using untClasseProcNFe.Units;
using untClasseRetConsReciNFe.Units;
using untConnect.Units;
using untConsts.Units;
using untRotinas.Units;
using untVars.Units;

namespace untNFeRetRecepcao.Units {
	public sealed class untNFeRetRecepcao {
		/// <summary>
		/// Shared form reference, null until assigned.
		/// </summary>
		public static TfrmNFeRetRecepcao frmNFeRetRecepcao;
		/// <summary>
		/// Receipt and model are held as strings; they start as null until some code sets them.
		/// </summary>
		public static string ReciboRetRec;
		public static string ModeloRetRec;
		public static string NumeroCopiasRetRec;
		public static string ImpressoraRetRec;
		/// <summary>
		/// Separate from the executar fields in untEnviaNFe and untNFeRecepcao.
		/// </summary>
		public static bool executar;
		/// <summary>
		/// Defaults to false.
		/// </summary>
		public static bool EnvioAutomatizadoRetRec;

		static untNFeRetRecepcao() {
			RuntimeHelpers.RunClassConstructor(typeof(untNFeRetRecepcao).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Messages).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Variants).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Forms).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Dialogs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(StdCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ExtCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untClasseCabecMsg.Units.untClasseCabecMsg).TypeHandle);
			// Initializing untClasseConsReciNFe also initializes NFeRetAutorizacao4 and
			// NFeRetAutorizacao4SVAN through its own constructor.
			RuntimeHelpers.RunClassConstructor(typeof(untClasseConsReciNFe.Units.untClasseConsReciNFe).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untClasseRetConsReciNFe.Units.untClasseRetConsReciNFe).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untClasseConfig.Units.untClasseConfig).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untRotinas.Units.untRotinas).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untClasseProcNFe.Units.untClasseProcNFe).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untClasseAssinaturaDigital.Units.untClasseAssinaturaDigital).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(StrUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Buttons).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untConsts.Units.untConsts).TypeHandle);
			// untVars is initialized here and nowhere else in these classes.
			RuntimeHelpers.RunClassConstructor(typeof(untVars.Units.untVars).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untConnect.Units.untConnect).TypeHandle);
			// untClasseBase comes last here; if an earlier dependency already initialized it, this
			// call returns immediately.
			RuntimeHelpers.RunClassConstructor(typeof(untClasseBase.Units.untClasseBase).TypeHandle);
			InitializeUnit();
		}

		public static void InitializeUnit() {
		}

		private sealed class UnitTypes {
			private TfrmNFeRetRecepcao TfrmNFeRetRecepcao;
		}
	}
}
