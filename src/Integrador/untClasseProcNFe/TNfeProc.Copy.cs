using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml;
using Elrevia.Delphi;
using Elrevia.Delphi.System;
using Elrevia.Vcl;

namespace untClasseProcNFe
{
    [System.Serializable]
    [System.Xml.Serialization.XmlTypeAttribute( Namespace = "http://www.portalfiscal.inf.br/nfe" )]
    [System.CodeDom.Compiler.GeneratedCodeAttribute( "xsd", "2.0.50727.42" )]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute( "code" )]
    [System.Xml.Serialization.XmlRootAttribute( "nfeProc", Namespace = "http://www.portalfiscal.inf.br/nfe", IsNullable = false )]
    [TUnitNameAttribute( "untClasseProcNFe" )]	// unit name in Delphi
    public partial class TNfeProc : untClasseBase.TObjetoBase
    {
    }
}
