using System;
using Elrevia.Delphi;
using Elrevia.Vcl;

namespace untClasseSATCFe
{
    #region corigidos_mano_por_conta_do_bug_do_compilador
    [System.Serializable]
    [System.Xml.Serialization.XmlTypeAttribute( IncludeInSchema = false )]
    [System.CodeDom.Compiler.GeneratedCodeAttribute( "xsd", "2.0.50727.3038" )]
    [TUnitNameAttribute( "untClasseSATCFe" )]	// unit name in Delphi

    public enum COFINSOutrElementName : byte
    {
        [System.Xml.Serialization.XmlEnumAttribute( "pCOFINS" )]
        copCOFINS,

        [System.Xml.Serialization.XmlEnumAttribute( "qBCProd" )]
        coqBCProd,

        [System.Xml.Serialization.XmlEnumAttribute( "vAliqProd" )]
        covAliqProd,

        [System.Xml.Serialization.XmlEnumAttribute( "vBC" )]
        covBC,
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlTypeAttribute( IncludeInSchema = false )]
    [System.CodeDom.Compiler.GeneratedCodeAttribute( "xsd", "2.0.50727.3038" )]
    [TUnitNameAttribute( "untClasseSATCFe" )]	// unit name in Delphi
    public enum COFINSSTElementName : byte
    {
        [System.Xml.Serialization.XmlEnumAttribute( "pCOFINS" )]
        cspCOFINS,

        [System.Xml.Serialization.XmlEnumAttribute( "qBCProd" )]
        csqBCProd,

        [System.Xml.Serialization.XmlEnumAttribute( "vAliqProd" )]
        csvAliqProd,

        [System.Xml.Serialization.XmlEnumAttribute( "vBC" )]
        csvBC,
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlTypeAttribute( IncludeInSchema = false )]
    [System.CodeDom.Compiler.GeneratedCodeAttribute( "xsd", "2.0.50727.3038" )]
    [TUnitNameAttribute( "untClasseSATCFe" )]	// unit name in Delphi
    public enum PISOutrElementName : byte
    {
        [System.Xml.Serialization.XmlEnumAttribute( "pPIS" )]
        popPIS,

        [System.Xml.Serialization.XmlEnumAttribute( "qBCProd" )]
        poqBCProd,

        [System.Xml.Serialization.XmlEnumAttribute( "vAliqProd" )]
        povAliqProd,

        [System.Xml.Serialization.XmlEnumAttribute( "vBC" )]
        povBC,
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlTypeAttribute( IncludeInSchema = false )]
    [System.CodeDom.Compiler.GeneratedCodeAttribute( "xsd", "2.0.50727.3038" )]
    [TUnitNameAttribute( "untClasseSATCFe" )]	// unit name in Delphi
    public enum PISSTElementName : byte
    {
        [System.Xml.Serialization.XmlEnumAttribute( "pPIS" )]
        pspPIS,

        [System.Xml.Serialization.XmlEnumAttribute( "qBCProd" )]
        psqBCProd,

        [System.Xml.Serialization.XmlEnumAttribute( "vAliqProd" )]
        psvAliqProd,

        [System.Xml.Serialization.XmlEnumAttribute( "vBC" )]
        psvBC,
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute( "xsd", "2.0.50727.3038" )]
    [TUnitNameAttribute( "untClasseSATCFe" )]	// unit name in Delphi
    public enum TipoDocumento : byte
    {
        [System.Xml.Serialization.XmlEnumAttribute( "CNPJ" )]
        tdCNPJ,

        [System.Xml.Serialization.XmlEnumAttribute( "CPF" )]
        tdCPF,
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlTypeAttribute( IncludeInSchema = false )]
    [System.CodeDom.Compiler.GeneratedCodeAttribute( "xsd", "2.0.50727.3038" )]
    [TUnitNameAttribute( "untClasseSATCFe" )]	// unit name in Delphi
    public enum TotalDescAcrEntr : byte
    {
        [System.Xml.Serialization.XmlEnumAttribute( "vAcresSubtot" )]
        tdvAcresSubtot,

        [System.Xml.Serialization.XmlEnumAttribute( "vDescSubtot" )]
        tdvDescSubtot,
    }
    #endregion
}
