/*
 * A small modal dialog that TForm1's grid edit button creates, fills through its public Label1,
 * Edit1 and StaticText1 fields, shows and frees. When the form is shown, FormShow runs the
 * Edit1Change handler once. That way, whatever that handler derives from Edit1 is in place for the
 * prefilled quantity before the user types. TForm2Class is the class-reference object that builds
 * the form with either constructor.
 */
using Elrevia.Vcl.Units;
using Classes = Elrevia.Vcl.Units.Classes;
using Controls = Elrevia.Vcl.Units.Controls;
using Db = Elrevia.Vcl.Units.Db;
using DBCtrls = Elrevia.Vcl.Units.DBCtrls;
using DBGrids = Elrevia.Vcl.Units.DBGrids;
using Sysutils = Elrevia.Vcl.Units.SysUtils;
using DBTables = Elrevia.Vcl.Units.DBTables;
using Buttons = Elrevia.Vcl.Units.Buttons;
using Dialogs = Elrevia.Vcl.Units.Dialogs;
using ExtCtrls = Elrevia.Vcl.Units.ExtCtrls;
using Forms = Elrevia.Vcl.Units.Forms;
using Grids = Elrevia.Vcl.Units.Grids;
using Menus = Elrevia.Vcl.Units.Menus;
using Elrevia.Delphi;
using Elrevia.Delphi.Literals;
using Elrevia.Delphi.System;
using Elrevia.Delphi.Units;
using Elrevia.Vcl;
using System;

namespace Unit2
{
    [Elrevia.Delphi.TUnitName("Unit2")]
    public partial class TForm2 : TForm
    {
        public TLabel Label1;
        public TLabel Label2;
        public TEdit Edit1;
        public TLabel Label3;
        public TStaticText StaticText1;
        public TBitBtn BitBtn1;
        public TBitBtn BitBtn2;
        public int Quan;

        public void FormShow(object Sender)
        {
            // Passes the form itself, not Edit1, as Sender, so Edit1Change must not assume Sender
            // is the edit box.
            Edit1Change(this);
        }

        public TForm2(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }

        [Elrevia.Delphi.TIdentifier("CreateNew")]
        public TForm2(System.ComponentModel.Component AOwner, int Dummy = 0, [System.Runtime.InteropServices.In] __n42ae3995bb5a27f8201ec102 q = default(__n42ae3995bb5a27f8201ec102)) : base(AOwner, Dummy, q)
        {
        }

        [CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
        public class TForm2Class : __n5b1e0a34e8ae09a62a0eb5a3
        {
            public TForm2Class()
            {
                FInstanceTypeHandle = typeof(TForm2).TypeHandle;
                FClassParent = __n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
            }

            /// <summary>
            /// Factory overrides matching the two constructors above, so code holding only the
            /// class reference can create the form.
            /// </summary>
            public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
            {
                return new TForm2(AOwner);
            }

            public override object __n031d950c2947446590b0e203(System.ComponentModel.Component AOwner, int Dummy = 0, [System.Runtime.InteropServices.In] __n42ae3995bb5a27f8201ec102 q = default(__n42ae3995bb5a27f8201ec102))
            {
                return new TForm2(AOwner, Dummy, q);
            }

            internal static __n5b1e0a34e8ae09a62a0eb5a3 Instance;

            static TForm2Class()
            {
                // Fills the shared Instance once, the first time TForm2Class is used.
                TForm2.TForm2Class.Instance = new TForm2.TForm2Class();
            }
        }
    }
}
