using System.Security;
using System.Windows.Forms;
using Elrevia.Delphi;
using Elrevia.Delphi.System;
using Elrevia.Vcl;
using Elrevia.Vcl.Controls;

namespace untConfigurador
{
    [TUnitNameAttribute( "untConfigurador" )]	// unit name in Delphi
    public partial class TfrmConfigurador : Elrevia.Vcl.TForm
    {
    }
}
