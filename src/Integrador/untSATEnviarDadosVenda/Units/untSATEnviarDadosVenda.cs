/*
 * Holds shared static state for the TfrmSATEnviarDadosVenda form: the form reference, the
 * ArquivoSAT string and a public executar flag. It also declares EnviarDadosVenda, which takes an
 * activation code and a data string and returns a string. Its static constructor forces seventeen
 * dependency units to initialize in the listed order, with untClasseSATCFe and untClasseBase last,
 * then calls the empty Inicializar.
 */
using Elrevia.Delphi.Units;
using Elrevia.Vcl.Units;
using System.Runtime.InteropServices;
using untClasseBase.Units;
using untClasseConfig.Units;
using untClasseSATCFe.Units;
using untConsts.Units;
using untRotinas.Units;
namespace untSATEnviarDadosVenda.Units
{
	public sealed partial class untSATEnviarDadosVenda
	{
		public static TfrmSATEnviarDadosVenda frmSATEnviarDadosVenda;

		/// <summary>
		/// Null until assigned; this class makes no path or existence check on it.
		/// </summary>
		public static string ArquivoSAT;

		/// <summary>
		/// Starts false; as a public static field it is shared by all callers and any code may
		/// change it.
		/// </summary>
		public static bool executar;

		/// <summary>The device library's (NeoSAT.dll) call EnviarDadosVenda, stood in by stubs/neosat.</summary>
		internal static partial string EnviarDadosVenda(string CodigoAtivacao, string Dados);

		static untSATEnviarDadosVenda()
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
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseConfig.Units.untClasseConfig).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untConsts.Units.untConsts).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untRotinas.Units.untRotinas).TypeHandle);
			// The two class units come after the framework, configuration and routine units, so
			// their static constructors run with those already in place.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseSATCFe.Units.untClasseSATCFe).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseBase.Units.untClasseBase).TypeHandle);
			Inicializar();
		}

		/// <summary>
		/// Empty body; code added here runs once, on the first use of this type.
		/// </summary>
		public static void Inicializar()
		{
		}
	}
}
