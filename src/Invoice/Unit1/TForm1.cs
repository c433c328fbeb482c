/*
 * Shows the books table in a grid, as a modal form opened from the invoice form. The publisher
 * column is shown as one combined name, author and publisher string. The grid's edit button opens
 * a TForm2 dialog, prefilled from the current book record and a price line. That line multiplies
 * the book's BOpt by the NCoeff of the invoice form's current NAKLS record, reached through the
 * static fmNaklsU.fmNakls, so the invoice form must already exist. TForm1Class is the
 * class-reference object that builds the form by type.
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
using Unit2.Units;

namespace Unit1
{
    [Elrevia.Delphi.TUnitName("Unit1")]
    public class TForm1 : TForm
    {
        public TPanel Panel1;
        public TDBGrid DBGrid1;
        public TTable tbBOOKS;
        public TDataSource DataSource1;
        public TAutoIncField tbBOOKSBookID;
        public TStringField tbBOOKSBName;
        public TStringField tbBOOKSBAuthor;
        public TStringField tbBOOKSBPublish;
        public TSmallintField tbBOOKSBYear;
        public TSmallintField tbBOOKSBPages;
        public TStringField tbBOOKSBISBN;
        public TSmallintField tbBOOKSBStand;
        public TSmallintField tbBOOKSBQuan;
        public TCurrencyField tbBOOKSBPrice;
        public TCurrencyField tbBOOKSBOpt;
        public TCurrencyField tbBOOKSBRozn;
        public TBitBtn BitBtn1;
        public TBitBtn BitBtn2;
        public TLabel Label1;

        public void tbBOOKSBPublishGetText(TField Sender, ref string Text, bool DisplayText)
        {
            // Ignores Sender and DisplayText and always builds the text from tbBOOKS's current
            // record; for example name A, author B and publisher C give "A /B /C".
            Text = tbBOOKSBName.Value + " /" + tbBOOKSBAuthor.Value + " /" + tbBOOKSBPublish.Value;
        }

        public void DBGrid1EditButtonClick(object Sender)
        {
            Unit2.Units.Unit2.Form2 = new Unit2.TForm2(this);
            Unit2.Units.Unit2.Form2.Label1.Caption = tbBOOKSBName.Value;
            Unit2.Units.Unit2.Form2.Edit1.Text = tbBOOKSBQuan.AsString;
            // ffNumber with precision 10 and 2 digits gives thousand separators and two decimals;
            // for example 1234.5 becomes 1,234.50 under a comma-and-dot locale.
            var str = SysUtils.FloatToStrF(tbBOOKSBOpt.Value, TFloatFormat.ffNumber, 10, 2);
            str = str + " * " + fmNaklsU.Units.fmNaklsU.fmNakls.NAKLSNCoeff.AsString + " = ";
            // Example: BOpt 12.5 and NCoeff 1.2 give r = 15, so the caption reads like "12.50 *
            // 1.2 = 15.00". A NaN or infinite product throws before the caption is set or the
            // dialog is shown.
            double r = tbBOOKSBOpt.Value * fmNaklsU.Units.fmNaklsU.fmNakls.NAKLSNCoeff.Value;
            if (double.IsNaN(r) || double.IsInfinity(r))
                throw new OverflowException();
            str = str + SysUtils.FloatToStrF(r, TFloatFormat.ffNumber, 10, 2);
            Unit2.Units.Unit2.Form2.StaticText1.Caption = str;
            // ShowModal blocks until the dialog closes, and the form is freed right after, so
            // nothing entered in it is read back here.
            Unit2.Units.Unit2.Form2.ShowModal();
            Unit2.Units.Unit2.Form2.Free();
        }

        public TForm1(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }

        [Elrevia.Delphi.TIdentifier("CreateNew")]
        public TForm1(System.ComponentModel.Component AOwner, int Dummy = 0, [System.Runtime.InteropServices.In] __n42ae3995bb5a27f8201ec102 q = default(__n42ae3995bb5a27f8201ec102)) : base(AOwner, Dummy, q)
        {
        }

        [CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
        public class TForm1Class : __n5b1e0a34e8ae09a62a0eb5a3
        {
            public TForm1Class()
            {
                FInstanceTypeHandle = typeof(TForm1).TypeHandle;
                FClassParent = __n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
            }

            /// <summary>
            /// Factory overrides matching the two constructors, so code holding only the class
            /// reference can build a TForm1.
            /// </summary>
            public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
            {
                return new TForm1(AOwner);
            }

            public override object __n031d950c2947446590b0e203(System.ComponentModel.Component AOwner, int Dummy = 0, [System.Runtime.InteropServices.In] __n42ae3995bb5a27f8201ec102 q = default(__n42ae3995bb5a27f8201ec102))
            {
                return new TForm1(AOwner, Dummy, q);
            }

            internal static __n5b1e0a34e8ae09a62a0eb5a3 Instance;

            static TForm1Class()
            {
                // Runs once, the first time TForm1Class is touched, and fills the shared Instance.
                TForm1.TForm1Class.Instance = new TForm1.TForm1Class();
            }
        }
    }
}
