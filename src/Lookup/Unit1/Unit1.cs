/*
 * Looks up a record by the number typed into the form and shows four of its fields. TForm1's
 * edit-change handler copies the typed text and its integer value into static fields of the Unit1
 * holder class. The button handler reads that number and calls Lookup on NAKLS. It then branches
 * on the variant type of the result to show a message, fill four DBText captions, or show a single
 * value.
 */
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;
using System;
using System.Runtime.CompilerServices;

namespace Unit1
{
    [TUnitName("Unit1")]
    public class TForm1 : Elrevia.Vcl.TForm
    {
        public Elrevia.Vcl.TLabel Label1;
        public Elrevia.Vcl.TLabel Label2;
        public Elrevia.Vcl.TLabel Label3;
        public Elrevia.Vcl.TLabel Label4;
        public Elrevia.Vcl.TLabel Label5;
        public Elrevia.Vcl.TEdit edNaklID;
        public Elrevia.Vcl.TDBText stDate;
        public Elrevia.Vcl.TDBText stName;
        public Elrevia.Vcl.TDBText stSum;
        public Elrevia.Vcl.TDBText stPayed;
        public Elrevia.Vcl.TDatabase DB;
        public Elrevia.Vcl.TTable NAKLS;
        public Elrevia.Vcl.TTable FIRMS;
        public Elrevia.Vcl.TIntegerField NAKLSNAKLID;
        public Elrevia.Vcl.TDateTimeField NAKLSNDATE;
        public Elrevia.Vcl.TDateTimeField NAKLSNRETDATE;
        public Elrevia.Vcl.TSmallintField NAKLSNTYPE;
        public Elrevia.Vcl.TSmallintField NAKLSNFIRM;
        public Elrevia.Vcl.TFloatField NAKLSNCOEFF;
        public Elrevia.Vcl.TFloatField NAKLSNSUM;
        public Elrevia.Vcl.TFloatField NAKLSNPAYEDSUM;
        public Elrevia.Vcl.TFloatField NAKLSNRETSUM;
        public Elrevia.Vcl.TStringField NAKLSNAME;
        public Elrevia.Vcl.TDataSource DataSource1;
        public Elrevia.Vcl.TButton Button1;

        /// <summary>
        /// Running the Unit1 holder's class constructor first means its used units are initialized
        /// and NaklID and Txt hold their start values before any form code reads them.
        /// </summary>
        static TForm1()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Unit1.Units.Unit1).TypeHandle);
        }

        public TForm1(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }

        /// <summary>The number typed in edNaklID becomes the unit's Txt and NaklID (0 when it is not a number).</summary>
        public void edNaklIDChange(object Sender)
        {
            Unit1.Units.Unit1.Txt = this.edNaklID.Text;
            Unit1.Units.Unit1.NaklID = Elrevia.Vcl.Units.SysUtils.StrToIntDef(Unit1.Units.Unit1.Txt, 0);
        }

        public void Button1Click(object Sender)
        {
            // Searches by the unit-level NaklID, which edNaklIDChange keeps equal to the typed number. The order of the
            // field list fixes the array indices used below: 0 date, 1 name, 2 sum, 3 paid sum.
            object i = ((Elrevia.Vcl.TBDEDataSet)this.NAKLS).Lookup("NaklID", ((object)Unit1.Units.Unit1.NaklID), "NDate;Name;NSum;NPayedSum");
            // A type-1 (null) result is treated as no record with that number, and the message
            // names the NaklID that was searched, not the raw text.
            if ((Elrevia.Vcl.Units.Variants.VarType(i) == 1)) {
                Elrevia.Vcl.Units.Dialogs.ShowMessage(("Нет накладной с номером " 
                                + Elrevia.Vcl.Units.SysUtils.IntToStr(Unit1.Units.Unit1.NaklID)));
            }
            else {
                // A type-0 (empty) result is reported separately, as no search having been made.
                if ((Elrevia.Vcl.Units.Variants.VarType(i) == 0)) {
                    Elrevia.Vcl.Units.Dialogs.ShowMessage("Поиск не проведен");
                }
                else {
                    if (Elrevia.Vcl.Units.Variants.VarIsArray(i)) {
                        this.stDate.Caption = Elrevia.Vcl.VariantHelper.op_Implicit(Elrevia.Vcl.VariantHelper.get_Items(i, new int[] { 0 }));
                        this.stName.Caption = Elrevia.Vcl.VariantHelper.op_Implicit(Elrevia.Vcl.VariantHelper.get_Items(i, new int[] { 1 }));
                        // With format ffNumber, precision 10 and 2 digits, 1234.5 is shown as
                        // "1,234.50", with the separators taken from the locale settings.
                        this.stSum.Caption = Elrevia.Vcl.Units.SysUtils.FloatToStrF(((double)Elrevia.Vcl.VariantHelper.get_Items(i, new int[] { 2 })), TFloatFormat.ffNumber, 10, 2);
                        this.stPayed.Caption = Elrevia.Vcl.Units.SysUtils.FloatToStrF(((double)Elrevia.Vcl.VariantHelper.get_Items(i, new int[] { 3 })), TFloatFormat.ffNumber, 10, 2);
                        // Selecting the edit text makes the next typed number replace the old one,
                        // which fires edNaklIDChange again.
                        this.edNaklID.SelectAll();
                    }
                    else {
                        // A non-array result is written only to stDate, so the other three
                        // captions keep whatever they showed before.
                        this.stDate.Caption = Elrevia.Vcl.VariantHelper.op_Implicit(i);
                    }
                }
            }
        }
    }
}

namespace Unit1.Units
{
    public sealed class Unit1
    {
        /// <summary>
        /// Holds the main form created by Lookup.Main and is null until then.
        /// </summary>
        public static TForm1 Form1;
	
	    /// <summary>
	    /// Both start as 1 and "1", so a click before any typing searches for number 1.
	    /// </summary>
	    internal static int NaklID = 1;
        internal static string Txt = "1";
		
        static Unit1()
        {
            Type[] usedUnits = new Type[] {
                typeof(Elrevia.Delphi.Units.System),
                typeof(Elrevia.Vcl.Units.Windows),
                typeof(Elrevia.Vcl.Units.Messages),
                typeof(Elrevia.Vcl.Units.SysUtils),
                typeof(Elrevia.Vcl.Units.Variants),
                typeof(Elrevia.Vcl.Units.Classes),
                typeof(Elrevia.Vcl.Units.Graphics),
                typeof(Elrevia.Vcl.Units.Controls),
                typeof(Elrevia.Vcl.Units.Forms),
                typeof(Elrevia.Vcl.Units.Dialogs),
                typeof(Elrevia.Vcl.Units.Db),
                typeof(Elrevia.Vcl.Units.DBTables),
                typeof(Elrevia.Vcl.Units.DBCtrls),
                typeof(Elrevia.Vcl.Units.StdCtrls)
            };
            // The listed units' class constructors run in the listed order before Init is called.
            foreach (Type unit in usedUnits)
            {
                RuntimeHelpers.RunClassConstructor(unit.TypeHandle);
            }
            Init();
        }
		
        /// <summary>
        /// Init has an empty body, so the static constructor's only effect is the unit
        /// initialization above.
        /// </summary>
        public static void Init() {
		}
    }
}
