using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml;
using Elrevia.Delphi;
using Elrevia.Delphi.System;
using Elrevia.Vcl;

namespace untClasseConfig
{
    [System.Serializable]
    [System.Xml.Serialization.XmlTypeAttribute( Namespace = "http://www.lanbevia.com.br/nfe" )]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute( "code" )]
    [System.Xml.Serialization.XmlRootAttribute( "Config", Namespace = "http://www.lanbevia.com.br/nfe", IsNullable = false )]
    [TUnitNameAttribute( "untClasseConfig" )]	// unit name in Delphi
    public partial class TConfig
    {
    }
}
