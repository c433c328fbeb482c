/*
 * Declares a field for the types of the envCFe message tree, from the root TCFe down to the leaf
 * tax groups, all inside one private nested class. The static constructor first runs the static
 * setup of the system unit, untClasseBase and untTrataStrings, and then calls the empty
 * Initialize. No method here reads or writes those fields; the class only lists the types
 * together.
 */
using System.Windows.Forms;
using Elrevia.Vcl;
namespace untClasseSATCFe.Units
{
  using Units;

  public sealed class untClasseSATCFe
  {
    /// <summary>
    /// Calling Initialize, or touching any static member, first runs this constructor. It in turn
    /// runs each listed unit's static constructor once, in the order given.
    /// </summary>
    static untClasseSATCFe()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseSATCFe).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseBase.Units.untClasseBase).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untTrataStrings.Units.untTrataStrings).TypeHandle);
      Initialize();
    }
    public static void Initialize()
    {
    }

    /// <summary>
    /// Each field name copies its type name, and the type names spell out the path in the tree. For
    /// example, envCFeCFeInfCFeDetProd sits under Det, which sits under InfCFe inside CFe.
    /// </summary>
    private class CFeTypes
    {
      private string[] StringArray;
      private envCFeCFeInfCFeIde envCFeCFeInfCFeIde;
      private envCFeCFeInfCFeEmitEnderEmit envCFeCFeInfCFeEmitEnderEmit;
      private envCFeCFeInfCFeEmit envCFeCFeInfCFeEmit;
      /// <summary>
      /// A field of type TipoDocumento also appears in CancelamentoTypes in the cancellation unit.
      /// </summary>
      private TipoDocumento TipoDocumento;
      private envCFeCFeInfCFeDest envCFeCFeInfCFeDest;
      private envCFeCFeInfCFeEntrega envCFeCFeInfCFeEntrega;
      private envCFeCFeInfCFeDetImpostoPISPISAliq envCFeCFeInfCFeDetImpostoPISPISAliq;
      private envCFeCFeInfCFeDetImpostoPISPISNT envCFeCFeInfCFeDetImpostoPISPISNT;
      /// <summary>
      /// Each ...ElementName type appears both alone and as an array, next to the Outr or ST group
      /// it is named after.
      /// </summary>
      private PISOutrElementName PISOutrElementName;
      private PISOutrElementName[] PISOutrElementNameArray;
      private envCFeCFeInfCFeDetImpostoPISPISOutr envCFeCFeInfCFeDetImpostoPISPISOutr;
      private envCFeCFeInfCFeDetImpostoPISPISQtde envCFeCFeInfCFeDetImpostoPISPISQtde;
      private envCFeCFeInfCFeDetImpostoPISPISSN envCFeCFeInfCFeDetImpostoPISPISSN;
      private envCFeCFeInfCFeDetImpostoPIS envCFeCFeInfCFeDetImpostoPIS;
      private PISSTElementName PISSTElementName;
      private PISSTElementName[] PISSTElementNameArray;
      private envCFeCFeInfCFeDetImpostoPISST envCFeCFeInfCFeDetImpostoPISST;
      private envCFeCFeInfCFeDetImpostoCOFINSCOFINSAliq envCFeCFeInfCFeDetImpostoCOFINSCOFINSAliq;
      private envCFeCFeInfCFeDetImpostoCOFINSCOFINSNT envCFeCFeInfCFeDetImpostoCOFINSCOFINSNT;
      private COFINSOutrElementName COFINSOutrElementName;
      private COFINSOutrElementName[] COFINSOutrElementNameArray;
      private envCFeCFeInfCFeDetImpostoCOFINSCOFINSOutr envCFeCFeInfCFeDetImpostoCOFINSCOFINSOutr;
      private envCFeCFeInfCFeDetImpostoCOFINSCOFINSQtde envCFeCFeInfCFeDetImpostoCOFINSCOFINSQtde;
      private envCFeCFeInfCFeDetImpostoCOFINSCOFINSSN envCFeCFeInfCFeDetImpostoCOFINSCOFINSSN;
      private envCFeCFeInfCFeDetImpostoCOFINS envCFeCFeInfCFeDetImpostoCOFINS;
      private COFINSSTElementName COFINSSTElementName;
      private COFINSSTElementName[] COFINSSTElementNameArray;
      private envCFeCFeInfCFeDetImpostoCOFINSST envCFeCFeInfCFeDetImpostoCOFINSST;
      /// <summary>
      /// Four ICMS group types (00, 40, SN102 and SN900) sit beside envCFeCFeInfCFeDetImpostoICMS,
      /// whose name they extend.
      /// </summary>
      private envCFeCFeInfCFeDetImpostoICMSICMS00 envCFeCFeInfCFeDetImpostoICMSICMS00;
      private envCFeCFeInfCFeDetImpostoICMSICMS40 envCFeCFeInfCFeDetImpostoICMSICMS40;
      private envCFeCFeInfCFeDetImpostoICMSICMSSN102 envCFeCFeInfCFeDetImpostoICMSICMSSN102;
      private envCFeCFeInfCFeDetImpostoICMSICMSSN900 envCFeCFeInfCFeDetImpostoICMSICMSSN900;
      private envCFeCFeInfCFeDetImpostoICMS envCFeCFeInfCFeDetImpostoICMS;
      private envCFeCFeInfCFeDetImpostoISSQN envCFeCFeInfCFeDetImpostoISSQN;
      private envCFeCFeInfCFeDetImposto envCFeCFeInfCFeDetImposto;
      private envCFeCFeInfCFeDetProdObsFiscoDet envCFeCFeInfCFeDetProdObsFiscoDet;
      /// <summary>
      /// Repeated entries are declared as arrays: ObsFiscoDet here under Prod, MP under Pgto, and
      /// Det and ObsFisco under InfCFe.
      /// </summary>
      private envCFeCFeInfCFeDetProdObsFiscoDet[] envCFeCFeInfCFeDetProdObsFiscoDetArray;
      private envCFeCFeInfCFeDetProd envCFeCFeInfCFeDetProd;
      private envCFeCFeInfCFeDet envCFeCFeInfCFeDet;
      private envCFeCFeInfCFeTotalICMSTot envCFeCFeInfCFeTotalICMSTot;
      private envCFeCFeInfCFeTotalISSQNtot envCFeCFeInfCFeTotalISSQNtot;
      private TotalDescAcrEntr TotalDescAcrEntr;
      private envCFeCFeInfCFeTotalDescAcrEntr envCFeCFeInfCFeTotalDescAcrEntr;
      private envCFeCFeInfCFeTotal envCFeCFeInfCFeTotal;
      private envCFeCFeInfCFePgtoMP envCFeCFeInfCFePgtoMP;
      private envCFeCFeInfCFePgtoMP[] envCFeCFeInfCFePgtoMPArray;
      private envCFeCFeInfCFePgto envCFeCFeInfCFePgto;
      private envCFeCFeInfCFeInfAdic envCFeCFeInfCFeInfAdic;
      private envCFeCFeInfCFeObsFisco envCFeCFeInfCFeObsFisco;
      private envCFeCFeInfCFeDet[] envCFeCFeInfCFeDetArray;
      private envCFeCFeInfCFeObsFisco[] envCFeCFeInfCFeObsFiscoArray;
      private envCFeCFeInfCFe envCFeCFeInfCFe;
      private TCFe TCFe;
    }
  }
}
