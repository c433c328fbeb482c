using System;
using System.Xml.Serialization;
using System.Xml;
using Elrevia.Delphi;
using Elrevia.Delphi.System;
using Elrevia.Vcl;
using Elrevia.Vcl.SysUtils;
using Elrevia.Vcl.Classes;
using Elrevia.Vcl.Consts;
using Elrevia.Vcl.Controls;
using Elrevia.Vcl.Windows;
using Elrevia.Vcl.Menus;
using Elrevia.Vcl.Forms;
using Elrevia.Vcl.Graphics;
using Elrevia.Vcl.Mask;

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
