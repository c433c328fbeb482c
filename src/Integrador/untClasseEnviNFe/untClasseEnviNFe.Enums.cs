using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml;
using Elrevia.Delphi;
using Elrevia.Delphi.System;
using Elrevia.Vcl;

namespace untClasseEnviNFe
{
    #region corigidos_mano_por_conta_do_bug_do_compilador
    [System.Serializable]
    [System.Xml.Serialization.XmlTypeAttribute( Namespace = "http://www.portalfiscal.inf.br/nfe", IncludeInSchema = false )]
    [System.CodeDom.Compiler.GeneratedCodeAttribute( "xsd", "2.0.50727.42" )]
    [TUnitNameAttribute( "untClasseEnviNFe" )]	// unit name in Delphi
    public enum TipoVeiculoTransp : byte
    {
        [XmlEnum( "balsa" )]
        tvtBalsa,
        [XmlEnum( "reboque" )]
        tvtReboque,
        [XmlEnum( "vagao" )]
        tvtVagao,
        [XmlEnum( "veicTransp" )]
        tvtVeicTransp,
    }


    [System.Serializable]
    [System.Xml.Serialization.XmlTypeAttribute( Namespace = "http://www.portalfiscal.inf.br/nfe", IncludeInSchema = false )]
    [System.CodeDom.Compiler.GeneratedCodeAttribute( "xsd", "2.0.50727.42" )]
    [TUnitNameAttribute( "untClasseEnviNFe" )]	// unit name in Delphi
    public enum TributacaoCOFINS : byte
    {
        [XmlEnum( "pCOFINS" )]
        tcpCOFINS,
        [XmlEnum( "qBCProd" )]
        tcqBCProd,
        [XmlEnum( "vAliqProd" )]
        tcvAliqProd,
        [XmlEnum( "vBC" )]
        tcvBC,
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlTypeAttribute( Namespace = "http://www.portalfiscal.inf.br/nfe", IncludeInSchema = false )]
    [System.CodeDom.Compiler.GeneratedCodeAttribute( "xsd", "2.0.50727.42" )]
    [TUnitNameAttribute( "untClasseEnviNFe" )]	// unit name in Delphi
    public enum TributacaoIPI : byte
    {
        [XmlEnum( "pIPI" )]
        tipIPI,
        [XmlEnum( "qUnid" )]
        tiqUnid,
        [XmlEnum( "vBC" )]
        tivBC,
        [XmlEnum( "vUnid" )]
        tivUnid,
    }


    [System.Serializable]
    [System.Xml.Serialization.XmlTypeAttribute( Namespace = "http://www.portalfiscal.inf.br/nfe", IncludeInSchema = false )]
    [System.CodeDom.Compiler.GeneratedCodeAttribute( "xsd", "2.0.50727.42" )]
    [TUnitNameAttribute( "untClasseEnviNFe" )]	// unit name in Delphi
    public enum TributacaoPIS : byte
    {
        [XmlEnum( "pPIS" )]
        tppPIS,
        [XmlEnum( "qBCProd" )]
        tpqBCProd,
        [XmlEnum( "vAliqProd" )]
        tpvAliqProd,
        [XmlEnum( "vBC" )]
        tpvBC,
    }
    #endregion

#if INTEGRADOR_REPEATS // repeats of TNFe, TNFeInfNFe, TNFeInfNFeIde and TNFeInfNFeIdeNFref*, whose built copies are TNFe.cs, TNFeInfNFe.cs, TNFeInfNFeIde.cs and untClasseEnviNFe.IdeNFref.cs
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute( "xsd", "2.0.50727.42" )]
    [System.ComponentModel.DesignerCategoryAttribute( "code" )]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute( Namespace = "http://www.portalfiscal.inf.br/nfe" )]
    [System.Xml.Serialization.XmlRootAttribute( "NFe", Namespace = "http://www.portalfiscal.inf.br/nfe", IsNullable = false )]
    [TUnitNameAttribute( "untClasseEnviNFe" )]	// unit name in Delphi
    public partial class TNFe : untClasseBase.TObjetoBase
    {
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute( "xsd", "2.0.50727.42" )]
    [System.ComponentModel.DesignerCategoryAttribute( "code" )]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute( AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe" )]
    [TUnitNameAttribute( "untClasseEnviNFe" )]	// unit name in Delphi
    public class TNFeInfNFe
    {
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute( "xsd", "2.0.50727.42" )]
    [System.ComponentModel.DesignerCategoryAttribute( "code" )]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute( AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe" )]
    [TUnitNameAttribute( "untClasseEnviNFe" )]	// unit name in Delphi
    public class TNFeInfNFeIde
    {
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute( "xsd", "2.0.50727.42" )]
    [System.ComponentModel.DesignerCategoryAttribute( "code" )]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute( AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe" )]
    [TUnitNameAttribute( "untClasseEnviNFe" )]	// unit name in Delphi
    public class TNFeInfNFeIdeNFref
    {
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute( "xsd", "2.0.50727.3038" )]
    [System.ComponentModel.DesignerCategoryAttribute( "code" )]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute( AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe" )]
    [TUnitNameAttribute( "untClasseEnviNFe" )]	// unit name in Delphi
    public class TNFeInfNFeIdeNFrefRefECF
    {
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute( "xsd", "2.0.50727.42" )]
    [System.ComponentModel.DesignerCategoryAttribute( "code" )]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute( AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe" )]
    [TUnitNameAttribute( "untClasseEnviNFe" )]	// unit name in Delphi
    public class TNFeInfNFeIdeNFrefRefNF
    {
    }
#endif
}
