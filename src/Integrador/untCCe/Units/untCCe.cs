/*
 * Holds shared state for a form of type TfrmCCe: a static reference to it, four string settings
 * and an executar flag. All of them stay at their defaults (null or false) until other code
 * assigns them. The static constructor first forces the class constructors of the units it depends
 * on to run in the listed order, then calls Inicializar.
 */
using Elrevia.Delphi.Units;
using Elrevia.Vcl.Units;
using untClasseConfig.Units;
using untRotinas.Units;
namespace untCCe.Units
{
	public sealed class untCCe
	{
		public static TfrmCCe frmCCe;

		public static string ArquivoCCe;

		/// <summary>
		/// Held as a string, not a number, so whoever reads it must parse any count.
		/// </summary>
		public static string NumeroCopiasCCe;

		public static string ImpressoraCCe;

		public static string VisualizarCCe;

		/// <summary>
		/// Internal, unlike the public fields above, so only code in the same assembly can read or
		/// set it; it starts false.
		/// </summary>
		internal static bool executar;

		static untCCe()
		{
			// RunClassConstructor runs each listed type's static constructor at most once and
			// skips a type already initialized, so this order only matters for types not yet
			// touched.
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
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseConfig.Units.untClasseConfig).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untRotinas.Units.untRotinas).TypeHandle);
			Inicializar();
		}

		public static void Inicializar()
		{
		}
	}
}
