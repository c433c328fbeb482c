using System.Security;
using System.Windows.Forms;
using Elrevia.Delphi;
using Elrevia.Delphi.System;
using Elrevia.Vcl;
using Elrevia.Vcl.Controls;

namespace untSenhaADM
{
    [TUnitNameAttribute( "untSenhaADM" )]	// unit name in Delphi
    public partial class TfrmSenhaADM : Elrevia.Vcl.TForm
    {
        /// <summary>The class reference the start and the dispatcher pass to CreateForm.</summary>
        public sealed class MetaTfrmSenhaADM : global::Elrevia.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3
        {
            public static readonly MetaTfrmSenhaADM Instance = new MetaTfrmSenhaADM();
            public MetaTfrmSenhaADM() : base(typeof(TfrmSenhaADM).TypeHandle) { }
        }

        public TfrmSenhaADM(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }
    }
}
