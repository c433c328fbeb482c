using System.Security;
using System.Windows.Forms;
using Elrevia.Delphi;
using Elrevia.Delphi.System;
using Elrevia.Vcl;
using Elrevia.Vcl.Controls;

namespace untIntegrador
{
    [TUnitNameAttribute( "untIntegrador" )]	// unit name in Delphi
    public partial class TfrmIntegrador : Elrevia.Vcl.TForm
    {
    }
}
