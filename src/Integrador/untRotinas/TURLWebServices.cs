using System.Security;
using System.Windows.Forms;
using Elrevia.Delphi;
using Elrevia.Delphi.System;
using Elrevia.Vcl;

namespace untRotinas
{
    [TUnitNameAttribute("untRotinas")]	// unit name in Delphi
    public partial class TURLWebServices
    {
    }
}
