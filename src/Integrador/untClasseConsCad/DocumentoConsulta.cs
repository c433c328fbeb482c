using System;
using System.Xml.Serialization;
using System.Xml;
using Elrevia.Delphi;
using Elrevia.Delphi.System;
using Elrevia.Vcl;

namespace untClasseConsCad
{
    [System.Serializable]
    [System.Xml.Serialization.XmlTypeAttribute( Namespace = "http://www.portalfiscal.inf.br/nfe", IncludeInSchema = false )]
    [System.CodeDom.Compiler.GeneratedCodeAttribute( "xsd", "2.0.50727.42" )]
    [TUnitNameAttribute( "untClasseConsCad" )]	// unit name in Delphi
    public enum DocumentoConsulta : byte
    {
        [XmlEnum( "CNPJ" )]
        dcCNPJ,
        [XmlEnum( "CPF" )]
        dcCPF,
        [XmlEnum( "IE" )]
        dcIE,
    }
}
