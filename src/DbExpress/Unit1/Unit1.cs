/*
 * Windows form that shows invoices from NAKLS and their book lines from MOVES in two grids. It can
 * reopen NAKLS with a file name chosen in a dialog, and it deletes a book line through DelBook
 * after the user confirms. GetText handlers format the money and coefficient fields and join
 * title, author and publisher for display. Touching TForm1 runs the Unit1 unit constructor, which
 * initializes each library unit in a fixed order. Main then builds the form through its MetaClass
 * and runs the application.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;


namespace Unit1
{
	[TUnitName("Unit1")]
	public partial class TForm1 : TForm
	{
		public TPanel Panel1;
		public TPanel Panel2;
		public TPanel Panel3;
		public TSplitter Splitter1;
		public TSQLConnection SQLConnection1;
		/// <summary>
		/// NAKLS holds invoice rows and MOVES book lines; handlers read the current record of each
		/// through the typed field objects below.
		/// </summary>
		public TSimpleDataSet NAKLS;
		public TSimpleDataSet MOVES;
		public TSQLQuery DelBook;
		public TDataSource DataSource1;
		public TDataSource DataSource2;
		public TDBGrid DBGrid1;
		public TDBGrid DBGrid2;
		public TIntegerField NAKLSNAKLID;
		public TSQLTimeStampField NAKLSNDATE;
		public TStringField NAKLSFNAME;
		public TStringField NAKLSTNAME;
		public TFloatField NAKLSNSUM;
		public TFloatField NAKLSNPAYEDSUM;
		public TFloatField NAKLSNCOEFF;
		public TFloatField NAKLSNRETSUM;
		public TIntegerField MOVESMBOOK;
		public TStringField MOVESBNAME;
		public TStringField MOVESBAUTHOR;
		public TStringField MOVESBPUBLISH;
		public TSmallintField MOVESMQUAN;
		public TFloatField MOVESMPRICE;
		public TIntegerField MOVESNAKLID;
		public TDBNavigator DBNavigator1;
		public TBitBtn BitBtn1;
		public TPopupMenu PopupMenu1;
		public TMenuItem N1;
		public TPopupMenu PopupMenu2;
		public TMenuItem N2;
		public TButton Button1;
		public TButton Button2;
		public TSaveDialog SaveDialog1;
		public TOpenDialog OpenDialog1;
		public void Button2Click(object Sender)
		{
			// A cancelled dialog changes nothing. DataSource1 is disabled and the hourglass is
			// shown while NAKLS closes and reopens, and both are restored afterwards. FileName is
			// assigned between Close and Open, so the reopen uses the chosen file.
			if (OpenDialog1.Execute())
			{
				DataSource1.Enabled = false;
				Forms.Screen.Cursor = TCursor.crHourGlass;
				this.NAKLS.Close();
				this.NAKLS.FileName = this.OpenDialog1.FileName;
				this.NAKLS.Open();
				DataSource1.Enabled = true;
				Forms.Screen.Cursor = TCursor.crDefault;
			}
		}
		public void Button1Click(object Sender)
		{
			if (this.SaveDialog1.Execute())
			{
				// FileName is set before Close here, the reverse of the order in Button2Click.
				this.NAKLS.FileName = SaveDialog1.FileName;
				Forms.Screen.Cursor = TCursor.crHourGlass;
				DataSource1.Enabled = false;
				this.NAKLS.Close();
				this.NAKLS.Open();
				DataSource1.Enabled = true;
				Forms.Screen.Cursor = TCursor.crDefault;
			}
		}
		public void N2Click(object Sender)
		{
			// The prompt names the current invoice id and book title. Only a dialog result of 6
			// runs the delete.
			if ( Dialogs.MessageDlg( "Вы действительно хотите удалить из накладной "+this.NAKLSNAKLID.AsString+" книгу "+this.MOVESBNAME.Value+"?", TMsgDlgType.mtWarning, TMsgDlgButtons.mbYes | TMsgDlgButtons.mbNo, 0 ) == 6)
			{
				// Parameters go by position: the first takes the current NAKLS id and the second
				// the current MOVES book id, so DelBook's statement must use them in that order.
				this.DelBook.Params[0].AsInteger = this.NAKLSNAKLID.AsInteger;
				this.DelBook.Params[1].AsInteger = this.MOVESMBOOK.Value;
				this.DelBook.ExecSQL( false );
				// Reloads MOVES so the deleted line leaves the grid.
				this.MOVES.Refresh();
			}
		}
		public void MOVESMPRICEGetText(TField Sender, ref String Text, bool DisplayText)
		{
			// Currency format with precision 10 and 2 digits: a price of 1234.5 shows as 1234.50
			// with the locale's currency symbol and separators. The sum handlers below use the
			// same pattern.
			Text = SysUtils.FloatToStrF( this.MOVESMPRICE.Value, TFloatFormat.ffCurrency, 10, 2 );
		}
		public void NAKLSNRETSUMGetText(TField Sender, ref String Text, bool DisplayText)
		{
			Text = SysUtils.FloatToStrF( this.NAKLSNRETSUM.Value, TFloatFormat.ffCurrency, 10, 2 );
		}
		public void NAKLSNPAYEDSUMGetText(TField Sender, ref String Text, bool DisplayText)
		{
			Text = SysUtils.FloatToStrF( this.NAKLSNPAYEDSUM.Value, TFloatFormat.ffCurrency, 10, 2 );
		}
		public void NAKLSNCOEFFGetText(TField Sender, ref String Text, bool DisplayText)
		{
			// Number format instead of currency: 1.5 shows as 1.50, with no currency symbol.
			Text = SysUtils.FloatToStrF( this.NAKLSNCOEFF.Value, TFloatFormat.ffNumber, 10, 2 );
		}
		public void NAKLSNSUMGetText(TField Sender, ref String Text, bool DisplayText)
		{
			Text = SysUtils.FloatToStrF( this.NAKLSNSUM.Value, TFloatFormat.ffCurrency, 10, 2 );
		}
		public void MOVESBNAMEGetText(TField Sender, ref String Text, bool DisplayText)
		{
			// Display only: title "Title", author "Author" and publisher "Pub" give "Title /Author
			// /Pub". N2Click's prompt still uses the bare title.
			Text = this.MOVESBNAME.Value+" /"+this.MOVESBAUTHOR.Value+" /"+this.MOVESBPUBLISH.Value;
		}
		/// <summary>
		/// Makes sure every library unit listed in Unit1's constructor is initialized before form
		/// code runs.
		/// </summary>
		static TForm1()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Unit1.Units.Unit1).TypeHandle);
		}
		/// <summary>
		/// Called by MetaClass's one-argument factory.
		/// </summary>
		public TForm1(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
		/// <summary>
		/// Exposed as CreateNew; it passes Dummy and Flags unchanged to the base constructor.
		/// </summary>
		[TIdentifier("CreateNew")]
		public TForm1(System.ComponentModel.Component AOwner, [DefaultParameterValue(0)] int Dummy, [In][DefaultParameterValue(default(__n42ae3995bb5a27f8201ec102))] __n42ae3995bb5a27f8201ec102 Flags) : base(AOwner, Dummy, Flags)
		{
		}
	}
}
namespace Elrevia.Vcl.Units {
	internal sealed class Windows
	{
		static Windows()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
			Initialization();
		}
		internal static void Initialization()
		{ 
		}
	}
}
namespace Unit1.Units {
	public sealed class Unit1
	{
		/// <summary>
		/// Null until Main stores the form that CreateForm returns.
		/// </summary>
		public static TForm1 Form1;
		static Unit1()
		{
			// Dependency units are initialized in this listed order, before the empty
			// Initialization hook.
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Messages).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Variants).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Forms).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Dialogs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.ExtCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.DBXpress).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.FMTBcd).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Grids).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.DBGrids).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Db).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.SqlExpr).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.DBClient).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.SimpleDS).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.StdCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Buttons).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.DBCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Menus).TypeHandle);
			Initialization();
		}
		public static void Initialization()
		{ 
		}
	}
}
namespace dbExpress.Units {
	public sealed class dbExpress
	{
		static dbExpress()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Forms).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Unit1.Units.Unit1).TypeHandle);
		}
		[STAThread]
		public static void Main()
		{
			// Initialize must come before CreateForm, and Run comes last.
			Elrevia.Vcl.Units.Forms.Application.Initialize();
			TApplication application = Elrevia.Vcl.Units.Forms.Application;
			Unit1.TForm1.MetaClass formClass = Unit1.TForm1.MetaClass.e;
			// CreateForm takes the form as a ref object, so Form1 goes through a local and is cast
			// back. If the result is not a TForm1, the as cast leaves Form1 null.
			object form = Unit1.Units.Unit1.Form1;
			application.CreateForm( formClass, ref form );
			Unit1.Units.Unit1.Form1 = form as Unit1.TForm1;
			Elrevia.Vcl.Units.Forms.Application.Run();
		}
	}
}
