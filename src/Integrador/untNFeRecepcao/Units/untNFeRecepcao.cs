/*
 * Holds the shared state of a reception form: the form, the current request data and two
 * agricultural sub-records, an index, file, copy and printer strings, a run flag, the issue date,
 * a print list, a folder path and an automation flag. On first use, its static constructor
 * initializes the UI, request, return, config, signing, QR code, process and event types in a
 * fixed order, then calls the empty InitializeUnit. All the fields are static, so two users of
 * this class share one set of values and overwrite each other.
 */
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;
using System;
using System.Runtime.CompilerServices;
using untClasseAssinaturaDigital.Units;
using untClasseBase.Units;
using untClasseConfig.Units;
using untClasseConsReciNFe.Units;
using untClasseEnviNFe.Units;
using untClasseEnvEvento.Units;
using untClasseProcEvento.Units;
using untClasseProcNFe.Units;
using untClasseRetConsReciNFe.Units;
using untClasseRetEnvEvento.Units;
using untClasseRetEnvNFe.Units;
using untConnect.Units;
using untConsts.Units;
using untQRCode.Units;
using untRotinas.Units;
using untTestaNTs.Units;

namespace untNFeRecepcao.Units {
	public sealed class untNFeRecepcao {
		public static TfrmNFeRecepcao frmNFeRecepcao;
		/// <summary>
		/// Single shared request object; it stays null until assigned, so readers must check it or
		/// make sure it was set first.
		/// </summary>
		public static untClasseEnviNFe.TEnviNFe Dados;
		/// <summary>
		/// These two sub-records are typed by the nested types of untClasseEnviNFe and start as
		/// null.
		/// </summary>
		public static untClasseEnviNFe.TNFeInfNFeAgropecuarioDefensivo Defensivo;
		public static untClasseEnviNFe.TNFeInfNFeAgropecuarioGuiaTransito GuiaTransito;
		/// <summary>
		/// An int that defaults to 0 before any assignment.
		/// </summary>
		public static int IndNFe;
		public static string ArquivoRec;
		/// <summary>
		/// The copy count is held as a string; it must be converted before any arithmetic.
		/// </summary>
		public static string NumeroCopiasRec;
		public static string ImpressoraRec;
		/// <summary>
		/// Distinct from the executar fields in untEnviaNFe and untNFeRetRecepcao.
		/// </summary>
		public static bool executar;
		/// <summary>
		/// A DateTime field defaults to DateTime.MinValue, not to the current date, until it is
		/// assigned.
		/// </summary>
		public static DateTime DataEmissao;
		/// <summary>
		/// The list object is null until some code creates it; adding to it before then throws a
		/// NullReferenceException.
		/// </summary>
		public static TStringList ListaNFeImprimir;
		public static string PastaEPEC;
		/// <summary>
		/// Defaults to false.
		/// </summary>
		public static bool EnvioAutomatizadoRec;

		/// <summary>
		/// Dependencies are listed in the order they must be ready; a later entry may read statics
		/// set up by an earlier one.
		/// </summary>
		static untNFeRecepcao() {
			RuntimeHelpers.RunClassConstructor(typeof(untNFeRecepcao).TypeHandle);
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
			RuntimeHelpers.RunClassConstructor(typeof(untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untClasseRetEnvNFe.Units.untClasseRetEnvNFe).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untClasseConfig.Units.untClasseConfig).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(StdCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ExtCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untRotinas.Units.untRotinas).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untClasseBase.Units.untClasseBase).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untQRCode.Units.untQRCode).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Buttons).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untClasseAssinaturaDigital.Units.untClasseAssinaturaDigital).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untClasseProcNFe.Units.untClasseProcNFe).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(StrUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untClasseRetConsReciNFe.Units.untClasseRetConsReciNFe).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untConsts.Units.untConsts).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untConnect.Units.untConnect).TypeHandle);
			// The three event classes initialize after untTestaNTs, at the end of the chain.
			RuntimeHelpers.RunClassConstructor(typeof(untTestaNTs.Units.untTestaNTs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untClasseEnvEvento.Units.untClasseEnvEvento).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untClasseRetEnvEvento.Units.untClasseRetEnvEvento).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untClasseProcEvento.Units.untClasseProcEvento).TypeHandle);
			// Runs once, after every dependency above, including the event classes.
			InitializeUnit();
		}

		public static void InitializeUnit() {
		}

		private sealed class UnitTypes {
			private TfrmNFeRecepcao TfrmNFeRecepcao;
		}
	}
}
