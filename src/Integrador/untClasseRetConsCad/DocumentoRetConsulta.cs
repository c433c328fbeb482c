using System;
using System.Xml.Serialization;
using System.Xml;
using Elrevia.Delphi;
using Elrevia.Delphi.System;
using Elrevia.Vcl;

namespace untClasseRetConsCad
{
    [System.Serializable]
    [System.Xml.Serialization.XmlTypeAttribute( Namespace = "http://www.portalfiscal.inf.br/nfe", IncludeInSchema = false )]
    [System.CodeDom.Compiler.GeneratedCodeAttribute( "xsd", "2.0.50727.42" )]
    [TUnitNameAttribute( "untClasseRetConsCad" )]	// unit name in Delphi
    public enum DocumentoRetConsulta : byte
    {
        [XmlEnum( "CNPJ" )]
        drcCNPJ,
        [XmlEnum( "CPF" )]
        drcCPF,
        [XmlEnum( "IE" )]
        drcIE,
    }
}
