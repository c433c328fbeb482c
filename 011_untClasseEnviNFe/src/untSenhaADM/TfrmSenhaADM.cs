using System.Security;
using System.Windows.Forms;
using Elrevia.Delphi;
using Elrevia.Delphi.System;
using Elrevia.Vcl;
using Elrevia.Vcl.SysUtils;
using Elrevia.Vcl.Classes;
using Elrevia.Vcl.Messages;
using Elrevia.Vcl.Consts;
using Elrevia.Vcl.Controls;
using Elrevia.Vcl.Windows;
using Elrevia.Vcl.Forms;

namespace untSenhaADM
{
    [TUnitNameAttribute( "untSenhaADM" )]	// unit name in Delphi
    public partial class TfrmSenhaADM : Elrevia.Vcl.TForm
    {
    }
}
