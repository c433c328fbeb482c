/*
 * Holds a static reference to the TfrmSATConsultarStatusOperacional form and declares
 * ConsultarStatusOperacional, which takes only an activation code and returns a string. Unlike the
 * sale and cancel units, it keeps no data fields or executar flag. Its static constructor
 * initializes fifteen dependency units in order, then calls the empty Inicializar.
 */
using Elrevia.Delphi.Units;
using Elrevia.Vcl.Units;
using System.Runtime.InteropServices;
using untClasseConfig.Units;
using untConsts.Units;
using untRotinas.Units;
namespace untSATConsultarStatusOperacional.Units
{
	public sealed partial class untSATConsultarStatusOperacional
	{
		/// <summary>
		/// Null until some other code assigns it; every caller shares this one reference.
		/// </summary>
		public static TfrmSATConsultarStatusOperacional frmSATConsultarStatusOperacional;

		/// <summary>The device library's (NeoSAT.dll) call ConsultarStatusOperacional, stood in by stubs/neosat.</summary>
		internal static partial string ConsultarStatusOperacional(string CodigoAtivacao);

		static untSATConsultarStatusOperacional()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Windows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Messages).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Variants).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Graphics).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Controls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Forms).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Dialogs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.ExtCtrls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.StdCtrls).TypeHandle);
			// Placed after the framework units, so by the time untRotinas initializes, those types
			// have already run their static constructors.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untRotinas.Units.untRotinas).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseConfig.Units.untClasseConfig).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untConsts.Units.untConsts).TypeHandle);
			// Called last, so Inicializar sees every unit above already initialized.
			Inicializar();
		}

		public static void Inicializar()
		{
		}
	}
}
