/*
 * Holds a shared download-form reference and a file-path string. On first use, its static
 * constructor initializes the UI types and then the request, return, process, distribution,
 * summary, constants and connection classes in a fixed order before calling the empty
 * InitializeUnit. Later entries can rely on earlier ones being initialized, and repeated
 * dependencies cost nothing after their first run.
 */
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;
using System.Runtime.CompilerServices;
using untClasseBase.Units;
using untClasseConfig.Units;
using untClasseDistDFeInt.Units;
using untClasseEnviNFe.Units;
using untClasseProcNFe.Units;
using untClasseResNFe.Units;
using untClasseRetConsReciNFe.Units;
using untClasseRetdistDFeInt.Units;
using untClasseRetEnvNFe.Units;
using untConnect.Units;
using untConsts.Units;
using untRotinas.Units;

namespace untNFeDownloadNF.Units {
	public sealed class untNFeDownloadNF {
		/// <summary>
		/// Static form reference shared across the program; it is null until assigned.
		/// </summary>
		public static TfrmNFeDownloadNF frmNFeDownloadNF;
		/// <summary>
		/// Public static path string that any code can set; it starts as null.
		/// </summary>
		public static string DownArquivo;

		static untNFeDownloadNF() {
			RuntimeHelpers.RunClassConstructor(typeof(untNFeDownloadNF).TypeHandle);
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
			RuntimeHelpers.RunClassConstructor(typeof(ExtCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Buttons).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(StdCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untClasseConfig.Units.untClasseConfig).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untRotinas.Units.untRotinas).TypeHandle);
			// From here on the data classes initialize in sequence: request, send return, receipt
			// return, process, then the distribution request and its return.
			RuntimeHelpers.RunClassConstructor(typeof(untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untClasseRetEnvNFe.Units.untClasseRetEnvNFe).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untClasseRetConsReciNFe.Units.untClasseRetConsReciNFe).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untClasseProcNFe.Units.untClasseProcNFe).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untClasseDistDFeInt.Units.untClasseDistDFeInt).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untClasseRetdistDFeInt.Units.untClasseRetdistDFeInt).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untClasseBase.Units.untClasseBase).TypeHandle);
			// untClasseResNFe runs untClasseEnviNFe, untClasseRetConsReciNFe and untClasseBase
			// again; all three are already done by this point, so those calls return immediately.
			RuntimeHelpers.RunClassConstructor(typeof(untClasseResNFe.Units.untClasseResNFe).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untConsts.Units.untConsts).TypeHandle);
			// Connection setup runs last, after the constants it may read have already been
			// initialized.
			RuntimeHelpers.RunClassConstructor(typeof(untConnect.Units.untConnect).TypeHandle);
			InitializeUnit();
		}

		public static void InitializeUnit() {
		}

		private sealed class UnitTypes {
			private TfrmNFeDownloadNF TfrmNFeDownloadNF;
		}
	}
}
