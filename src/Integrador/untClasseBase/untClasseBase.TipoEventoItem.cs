using System;
using System.Xml.Serialization;
using System.Xml;
using Elrevia.Delphi;
using Elrevia.Delphi.System;
using Elrevia.Vcl;

namespace untClasseBase
{
    [System.Serializable]
    [System.Xml.Serialization.XmlTypeAttribute( Namespace = "http://www.portalfiscal.inf.br/nfe", IncludeInSchema = false )]
    [System.CodeDom.Compiler.GeneratedCodeAttribute( "xsd", "2.0.50727.42" )]
    [TUnitNameAttribute( "untClasseBase" )]	// unit name in Delphi
    public enum TipoEventoItem2 : byte
    {
        [XmlEnum("xCondUso")]
        tei2xCondUso,
        [XmlEnum("xJust")]
        tei2xJust,
        [XmlEnum("tpAutor")]
        tei2tpAutor,
        [XmlEnum("verAplic1")]
        tei2verAplic,
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlTypeAttribute( Namespace = "http://www.portalfiscal.inf.br/nfe", IncludeInSchema = false )]
    [System.CodeDom.Compiler.GeneratedCodeAttribute( "xsd", "2.0.50727.42" )]
    [TUnitNameAttribute( "untClasseBase" )]	// unit name in Delphi
    public enum TipoEventoItem3 : byte
    {
        [XmlEnum( "verAplic" )]
        tei3verAplic,
        [XmlEnum( "tpEventoAut" )]
        tei3tpEventoAut,
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlTypeAttribute( Namespace = "http://www.portalfiscal.inf.br/nfe", IncludeInSchema = false )]
    [System.CodeDom.Compiler.GeneratedCodeAttribute( "xsd", "2.0.50727.42" )]
    [TUnitNameAttribute( "untClasseBase" )]	// unit name in Delphi
    public enum TipoEventoItem4 : byte
    {
        [XmlEnum( "dhEntrega" )]
        tei4dhEntrega,
        [XmlEnum( "nProtEvento" )]
        tei4nProtEvento,
        [XmlEnum( "autXML" )]
        tei4autXML,
        [XmlEnum( "indQuitacao" )]
        tei4indQuitacao,
        [XmlEnum( "indAceitacao" )]
        tei4indAceitacao,
        [XmlEnum( "dPrevEntrega" )]
        tei4dPrevEntrega,
        [XmlEnum( "nProt1" )]
        tei4nProt,
        [XmlEnum( "dhEmi" )]
        tei4dhEmi,
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlTypeAttribute( Namespace = "http://www.portalfiscal.inf.br/nfe", IncludeInSchema = false )]
    [System.CodeDom.Compiler.GeneratedCodeAttribute( "xsd", "2.0.50727.42" )]
    [TUnitNameAttribute( "untClasseBase" )]	// unit name in Delphi
    public enum TipoEventoItem5 : byte
    {
        [XmlEnum( "nDoc" )]
        tei5nDoc,
        [XmlEnum( "tpAutorizacao" )]
        tei5tpAutorizacao,
        [XmlEnum( "tpNF" )]
        tei5tpNF,
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlTypeAttribute( Namespace = "http://www.portalfiscal.inf.br/nfe", IncludeInSchema = false )]
    [System.CodeDom.Compiler.GeneratedCodeAttribute( "xsd", "2.0.50727.42" )]
    [TUnitNameAttribute( "untClasseBase" )]	// unit name in Delphi
    public enum TipoEventoItem6 : byte
    {
        [XmlEnum( "xNome" )]
        tei6xNome,
        [XmlEnum( "xCondUso1" )]
        tei6xCondUso,
        [XmlEnum( "IE" )]
        tei6IE,
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlTypeAttribute( Namespace = "http://www.portalfiscal.inf.br/nfe", IncludeInSchema = false )]
    [System.CodeDom.Compiler.GeneratedCodeAttribute( "xsd", "2.0.50727.42" )]
    [TUnitNameAttribute( "untClasseBase" )]	// unit name in Delphi
    public enum TipoEventoItem7 : byte
    {
        [XmlEnum( "latGPS" )]
        tei7latGPS,
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlTypeAttribute( Namespace = "http://www.portalfiscal.inf.br/nfe", IncludeInSchema = false )]
    [System.CodeDom.Compiler.GeneratedCodeAttribute( "xsd", "2.0.50727.42" )]
    [TUnitNameAttribute( "untClasseBase" )]	// unit name in Delphi
    public enum TipoEventoItem8 : byte
    {
        [XmlEnum( "longGPS" )]
        tei8longGPS,
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlTypeAttribute( Namespace = "http://www.portalfiscal.inf.br/nfe", IncludeInSchema = false )]
    [System.CodeDom.Compiler.GeneratedCodeAttribute( "xsd", "2.0.50727.42" )]
    [TUnitNameAttribute( "untClasseBase" )]	// unit name in Delphi
    public enum TipoEventoItem9 : byte
    {
        [XmlEnum( "hashComprovante" )]
        tei9hashComprovante,
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlTypeAttribute( Namespace = "http://www.portalfiscal.inf.br/nfe", IncludeInSchema = false )]
    [System.CodeDom.Compiler.GeneratedCodeAttribute( "xsd", "2.0.50727.42" )]
    [TUnitNameAttribute( "untClasseBase" )]	// unit name in Delphi
    public enum TipoReferencia : byte
    {
        [XmlEnum( "refCTe" )]
        trrefCTe,
        [XmlEnum( "refECF" )]
        trrefECF,
        [XmlEnum( "refNF" )]
        trrefNF,
        [XmlEnum( "refNFP" )]
        trrefNFP,
        [XmlEnum( "refNFe" )]
        trrefNFe,
    }
}
