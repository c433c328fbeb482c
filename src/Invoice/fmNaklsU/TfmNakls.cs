/*
 * Main invoice form, created at start-up and stored in fmNaklsU.fmNakls. It carries a database
 * component and the NAKLS, FIRMS, BOOKS, TYPES and Move tables with their persistent field
 * objects, plus two grids, a navigator and a popup menu. The popup item N1 opens the books form
 * TForm1 modally. That form reads NAKLSNCoeff from this form's current NAKLS record, so moving the
 * NAKLS cursor changes the price line TForm1 passes to TForm2. A GetText handler shows Move rows
 * as one combined name, author and publisher string. TfmNaklsClass is the class reference that
 * Main passes to Application.CreateForm.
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
using Unit1.Units;

namespace fmNaklsU
{
    [Elrevia.Delphi.TUnitName("fmNaklsU")]
    public partial class TfmNakls : TForm
    {
        public TPanel Panel1;
        public TPanel Panel2;
        public TSplitter Splitter1;
        public TPanel Panel3;
        public TDBGrid DBGrid1;
        public TDBGrid DBGrid2;
        public TDBNavigator DBNavigator1;
        public TBitBtn BitBtn1;
        public TDatabase DB;
        public TTable NAKLS;
        public TDataSource DataSource1;
        public TDataSource DataSource2;
        public TIntegerField NAKLSNaklId;
        public TDateField NAKLSNDate;
        public TDateField NAKLSNRetDate;
        public TSmallintField NAKLSNType;
        public TSmallintField NAKLSNFirm;
        /// <summary>
        /// Read by TForm1.DBGrid1EditButtonClick through the static fmNakls. Its Value multiplies
        /// the book's BOpt, and its AsString appears in the dialog text.
        /// </summary>
        public TFloatField NAKLSNCoeff;
        public TCurrencyField NAKLSNSum;
        public TCurrencyField NAKLSNPayedSum;
        public TCurrencyField NAKLSNRetSum;
        public TTable FIRMS;
        public TTable BOOKS;
        public TTable TYPES;
        public TAutoIncField FIRMSFirmID;
        public TStringField FIRMSFName;
        public TStringField FIRMSFAddress;
        public TStringField FIRMSFCity;
        public TStringField FIRMSFPhone;
        public TStringField FIRMSFEMail;
        public TStringField FIRMSFPerson;
        public TCurrencyField FIRMSFFinDelta;
        public TCurrencyField FIRMSFChgDelta;
        public TFloatField FIRMSFCoeff;
        public TSmallintField FIRMSFRetDays;
        public TAutoIncField BOOKSBookID;
        public TStringField BOOKSBName;
        public TStringField BOOKSBAuthor;
        public TStringField BOOKSBPublish;
        public TSmallintField BOOKSBYear;
        public TSmallintField BOOKSBPages;
        public TStringField BOOKSBISBN;
        public TSmallintField BOOKSBStand;
        public TSmallintField BOOKSBQuan;
        public TCurrencyField BOOKSBPrice;
        public TCurrencyField BOOKSBOpt;
        public TCurrencyField BOOKSBRozn;
        public TSmallintField TYPESTypeID;
        public TStringField TYPESTName;
        public TStringField NAKLSFirm;
        public TStringField NAKLSType;
        /// <summary>
        /// Its MoveName, MoveAuthor and MovePublish fields supply the combined text built in
        /// MOVENameGetText.
        /// </summary>
        public TTable Move;
        public TAutoIncField MoveMoveID;
        public TIntegerField MoveNaklID;
        public TIntegerField MoveMBook;
        public TSmallintField MoveMQuan;
        public TCurrencyField MoveMPrice;
        public TStringField MoveName;
        public TStringField MoveAuthor;
        public TStringField MovePublish;
        public TPopupMenu PopupMenu1;
        public TMenuItem N1;

        /// <summary>
        /// Creates the books form owned by this form and stores it in Unit1.Form1. It then blocks
        /// in ShowModal until that form closes and frees it, so each click builds a fresh form.
        /// </summary>
        public void N1Click(object Sender)
        {
            Unit1.Units.Unit1.Form1 = new Unit1.TForm1(this);
            Unit1.Units.Unit1.Form1.ShowModal();
            Unit1.Units.Unit1.Form1.Free();
        }

        public void MOVENameGetText(TField Sender, ref string Text, bool DisplayText)
        {
            // Sender and DisplayText are ignored. The text comes from Move's current record with
            // uneven spacing; for example name X, author Y and publisher Z give "X/ Y/Z".
            Text = MoveName.Value + "/ " + MoveAuthor.Value + "/" + MovePublish.Value;
        }

        public TfmNakls(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }

        [Elrevia.Delphi.TIdentifier("CreateNew")]
        public TfmNakls(System.ComponentModel.Component AOwner, int Dummy = 0, [System.Runtime.InteropServices.In] __n42ae3995bb5a27f8201ec102 q = default(__n42ae3995bb5a27f8201ec102)) : base(AOwner, Dummy, q)
        {
        }

        [CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
        public class TfmNaklsClass : __n5b1e0a34e8ae09a62a0eb5a3
        {
            public TfmNaklsClass()
            {
                FInstanceTypeHandle = typeof(TfmNakls).TypeHandle;
                FClassParent = __n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
            }

            /// <summary>
            /// Builds the form with the ordinary constructor, for code that holds only the class
            /// reference.
            /// </summary>
            public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
            {
                return new TfmNakls(AOwner);
            }

            public override object __n031d950c2947446590b0e203(System.ComponentModel.Component AOwner, int Dummy = 0, [System.Runtime.InteropServices.In] __n42ae3995bb5a27f8201ec102 q = default(__n42ae3995bb5a27f8201ec102))
            {
                return new TfmNakls(AOwner, Dummy, q);
            }

            internal static __n5b1e0a34e8ae09a62a0eb5a3 Instance;

            static TfmNaklsClass()
            {
                // Runs once, the first time TfmNaklsClass is touched, so Instance is ready when
                // Main passes it to CreateForm.
                TfmNakls.TfmNaklsClass.Instance = new TfmNakls.TfmNaklsClass();
            }
        }
    }
}
