using System;
using Elrevia.Delphi;
using Elrevia.Vcl;

namespace untClasseSATCancelamento
{
    #region corigidos_mano_por_conta_do_bug_do_compilador
    [System.Serializable]
    [System.Xml.Serialization.XmlTypeAttribute( IncludeInSchema = false )]
    [System.CodeDom.Compiler.GeneratedCodeAttribute( "xsd", "2.0.50727.3038" )]
    [TUnitNameAttribute( "untClasseSATCancelamento" )]	// unit name in Delphi
 
    public enum TipoDocumento : byte
    {
        [System.Xml.Serialization.XmlEnumAttribute("CNPJ")]
        tdCNPJ,

        [System.Xml.Serialization.XmlEnumAttribute("CPF")]
        tdCPF,
    }
    #endregion
}
