/*
 * On first use, the static constructor initializes ten other types in the listed order, then calls
 * an empty Initialize. A private nested class declares one field for each of many types and,
 * beside several of them, a field of that type's array form. TEnvEvento is the last field
 * declared.
 */
using System.Runtime.CompilerServices;

namespace untClasseEnvEvento.Units
{
	public sealed class untClasseEnvEvento
	{
		static untClasseEnvEvento()
		{
			// Unit Initialization
			RuntimeHelpers.RunClassConstructor(typeof(untClasseEnvEvento).TypeHandle);
			// Each call runs that type's static constructor at most once; if it already ran, as
			// System has for any unit initialized earlier, the call returns at once.
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untClasseBase.Units.untClasseBase).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untClasseAssinaturaDigital.Units.untClasseAssinaturaDigital).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untClasseConfig.Units.untClasseConfig).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.FileCtrl).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untConsts.Units.untConsts).TypeHandle);
			// These three only force System and untClasseConfig, both already run above, so each
			// adds nothing beyond its own constructor and empty Initialize.
			RuntimeHelpers.RunClassConstructor(typeof(RecepcaoEvento.Units.NFeRecepcaoEvento4).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(RecepcaoEventoSVAN.Units.NFerecepcaoeventoSVAN).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(RecepcaoEventoAN.Units.NFeRecepcaoEventoAN).TypeHandle);
			// Reached only when all ten dependencies initialized without throwing; a throw
			// surfaces as TypeInitializationException and leaves this type unusable.
			Initialize();
		}
		
		public static void Initialize()
		{
		}

		/// <summary>
		/// Private nested class; each field just names a type, so this class references every
		/// element type and its array form.
		/// </summary>
		sealed class TypeReferences
		{
			/// <summary>
			/// Fields have no initializers, so an instance would hold each type's default value.
			/// </summary>
			TEventoInfEventoDetEventogCredPresOpergCBSCredPres TEventoInfEventoDetEventogCredPresOpergCBSCredPres;
			TEventoInfEventoDetEventogCredPresOpergIBSCredPres TEventoInfEventoDetEventogCredPresOpergIBSCredPres;
			TEventoInfEventoDetEventogCredPresOper TEventoInfEventoDetEventogCredPresOper;
			/// <summary>
			/// Array form declared next to its element type; the same pattern repeats for several
			/// types below.
			/// </summary>
			TEventoInfEventoDetEventogCredPresOper[] TEventoInfEventoDetEventogCredPresOperArray;
			TEventoInfEventoDetEventogConsumoDFeReferenciado TEventoInfEventoDetEventogConsumoDFeReferenciado;
			TEventoInfEventoDetEventogConsumogControleEstoque TEventoInfEventoDetEventogConsumogControleEstoque;
			TEventoInfEventoDetEventogConsumo TEventoInfEventoDetEventogConsumo;
			TEventoInfEventoDetEventogConsumo[] TEventoInfEventoDetEventogConsumoArray;
			TEventoInfEventoDetEventogImobilizacaogControleEstoque TEventoInfEventoDetEventogImobilizacaogControleEstoque;
			TEventoInfEventoDetEventogImobilizacao TEventoInfEventoDetEventogImobilizacao;
			TEventoInfEventoDetEventogImobilizacao[] TEventoInfEventoDetEventogImobilizacaoArray;
			TEventoInfEventoDetEventogConsumoCombgControleEstoque TEventoInfEventoDetEventogConsumoCombgControleEstoque;
			TEventoInfEventoDetEventogConsumoComb TEventoInfEventoDetEventogConsumoComb;
			TEventoInfEventoDetEventogConsumoComb[] TEventoInfEventoDetEventogConsumoCombArray;
			TEventoInfEventoDetEventogCredito TEventoInfEventoDetEventogCredito;
			TEventoInfEventoDetEventogCredito[] TEventoInfEventoDetEventogCreditoArray;
			TEventoInfEventoDetEventogPerecimentogControleEstoque TEventoInfEventoDetEventogPerecimentogControleEstoque;
			TEventoInfEventoDetEventogPerecimento TEventoInfEventoDetEventogPerecimento;
			TEventoInfEventoDetEventogPerecimento[] TEventoInfEventoDetEventogPerecimentoArray;
			TEventoInfEventoDetEventogItemNaoFornecidogControleEstoque TEventoInfEventoDetEventogItemNaoFornecidogControleEstoque;
			TEventoInfEventoDetEventogItemNaoFornecido TEventoInfEventoDetEventogItemNaoFornecido;
			TEventoInfEventoDetEventogItemNaoFornecido[] TEventoInfEventoDetEventogItemNaoFornecidoArray;
			TEventoInfEventoDetEventogPgto TEventoInfEventoDetEventogPgto;
			TEventoInfEventoDetEvento TEventoInfEventoDetEvento;
			TEventoInfEvento TEventoInfEvento;
			TEvento TEvento;
			TEvento[] TEventoArray;
			TEnvEvento TEnvEvento;
		}		

	}
}
