/*
 * Lists fields for the types of the cancCFe message tree inside the private nested class
 * CancelamentoTypes. A static constructor first runs the setup of the system unit, untClasseBase
 * and untTrataStrings, and then calls the empty Initialize.
 */
using System.Windows.Forms;
using Elrevia.Vcl;
namespace untClasseSATCancelamento.Units
{
  using Units;

  public sealed class untClasseSATCancelamento
  {
    static untClasseSATCancelamento()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseSATCancelamento).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseBase.Units.untClasseBase).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untTrataStrings.Units.untTrataStrings).TypeHandle);
      Initialize();
    }
    public static void Initialize()
    {
    }

    /// <summary>
    /// The names build down from cancCFeCFeCanc through InfCFe to Ide, Emit with its EnderEmit,
    /// Dest, Total and ObsFisco. ObsFisco is also held as an array.
    /// </summary>
    private class CancelamentoTypes
    {
      private cancCFeCFeCancInfCFeObsFisco cancCFeCFeCancInfCFeObsFisco;
      private cancCFeCFeCancInfCFeTotal cancCFeCFeCancInfCFeTotal;
      private TipoDocumento TipoDocumento;
      private cancCFeCFeCancInfCFeDest cancCFeCFeCancInfCFeDest;
      private cancCFeCFeCancInfCFeEmitEnderEmit cancCFeCFeCancInfCFeEmitEnderEmit;
      private cancCFeCFeCancInfCFeEmit cancCFeCFeCancInfCFeEmit;
      private cancCFeCFeCancInfCFeIde cancCFeCFeCancInfCFeIde;
      private cancCFeCFeCancInfCFeObsFisco[] cancCFeCFeCancInfCFeObsFiscoArray;
      private cancCFeCFeCancInfCFe cancCFeCFeCancInfCFe;
      private cancCFeCFeCanc cancCFeCFeCanc;
    }
  }
}
