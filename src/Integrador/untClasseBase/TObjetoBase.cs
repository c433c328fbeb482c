using System.Xml.Serialization;
using Elrevia.Delphi;
using Elrevia.Delphi.System;
using Elrevia.Vcl;
namespace untClasseBase
{
    [TUnitNameAttribute("untClasseBase")]	// unit name in Delphi
    public partial class TObjetoBase
    {
    }
}
