/*
 * Holds shared static state for the TfrmSATCancelarUltimaVenda form: the form reference, the
 * CFeCancelar and NumeroCaixa strings and a public executar flag. It also declares
 * CancelarUltimaVenda, which takes an activation code, a key and a data string and returns a
 * string. The static constructor runs the class constructors of seventeen dependency units in a
 * fixed order before calling Inicializar.
 */
using Elrevia.Delphi.Units;
using Elrevia.Vcl.Units;
using System.Runtime.InteropServices;
using untClasseBase.Units;
using untClasseConfig.Units;
using untClasseSATCancelamento.Units;
using untConsts.Units;
using untRotinas.Units;
namespace untSATCancelarUltimaVenda.Units
{
	public sealed partial class untSATCancelarUltimaVenda
	{
		public static TfrmSATCancelarUltimaVenda frmSATCancelarUltimaVenda;

		public static string CFeCancelar;

		/// <summary>
		/// Kept as text; nothing here checks its format or range.
		/// </summary>
		public static string NumeroCaixa;

		/// <summary>
		/// Public and static, so any code may set it; it starts false.
		/// </summary>
		public static bool executar;

		/// <summary>The device library's (NeoSAT.dll) call CancelarUltimaVenda, stood in by stubs/neosat.</summary>
		internal static partial string CancelarUltimaVenda(string CodigoAtivacao, string Chave, string Dados);

		static untSATCancelarUltimaVenda()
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
			// Here untRotinas is initialized before ExtCtrls and StdCtrls, an order that differs
			// from the sibling units; moving it changes when its static constructor runs relative
			// to those two.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untRotinas.Units.untRotinas).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.ExtCtrls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.StdCtrls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseConfig.Units.untClasseConfig).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untConsts.Units.untConsts).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseSATCancelamento.Units.untClasseSATCancelamento).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseBase.Units.untClasseBase).TypeHandle);
			Inicializar();
		}

		/// <summary>
		/// Empty, so type initialization ends once the dependencies have run.
		/// </summary>
		public static void Inicializar()
		{
		}
	}
}
