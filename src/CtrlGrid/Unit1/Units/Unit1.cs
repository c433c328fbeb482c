/*
 * Sets up the startup path of a VCL-style form application on .NET. Each unit class holds only a
 * static constructor that forces its dependencies' static constructors in a fixed order, then
 * calls its own empty Populate. Main creates the main form through the TForm1.Meta object, stores
 * it in Unit1.Form1 and runs the application. Touching TForm1 or its Meta first still pulls in
 * Unit1's initialization.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Vcl;
namespace Unit1.Units

{
	public sealed class Unit1 {
		public static TForm1 Form1;
		/// <summary>
		/// The runtime runs each static constructor at most once, so a unit that is already
		/// initialized through another path is not run again here.
		/// </summary>
		static Unit1() {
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
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.StdCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Buttons).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.DBCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Mask).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Db).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.DBTables).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.DBCGrids).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.ExtCtrls).TypeHandle);
			// Populate is empty, so Form1 stays null until Main assigns it.
			Populate();
		}
		public static void Populate() {
		}
	}
}
namespace Elrevia.Vcl.Units {

	internal sealed class Windows {
		/// <summary>
		/// Windows depends only on System and Types before its own empty Populate.
		/// </summary>
		static Windows() {
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
			Populate();
		}
		internal static void Populate() {
		}
	}
}
namespace CtrlGrid.Units

{
	using static Elrevia.Vcl.Units.Forms;
	public sealed class CtrlGrid {
		/// <summary>
		/// Main's class has this static constructor, so these units, and Unit1 last, are ready
		/// before Main's body runs.
		/// </summary>
		static CtrlGrid() {
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Forms).TypeHandle);
			// Initializing Unit1 here ensures the form unit is ready before Main touches
			// Form1.
			RuntimeHelpers.RunClassConstructor(typeof(Unit1.Units.Unit1).TypeHandle);
		}
		[STAThreadAttribute]
		public static void Main() {
			Application.Initialize();
			// CreateForm takes the form by reference as an object, and C# cannot pass the typed
			// field for that parameter, so the value goes through a local.
			object form = Unit1.Units.Unit1.Form1;
			Application.CreateForm(Unit1.TForm1.Meta.Instance, ref form);
			// If the created object is not a TForm1, the as cast gives null and Form1 ends up
			// null.
			Unit1.Units.Unit1.Form1 = form as Unit1.TForm1;
			Application.Run();
		}
	}
}
namespace Unit1 {
	[TUnitName("Unit1")]
	public partial class TForm1 : TForm {
		/// <summary>
		/// Links TForm1 to Unit1, so the first use of TForm1 also initializes the units that Unit1
		/// depends on.
		/// </summary>
		static TForm1() {
			RuntimeHelpers.RunClassConstructor(typeof(Unit1.Units.Unit1).TypeHandle);
		}
		public TForm1(System.ComponentModel.Component AOwner) : base(AOwner) {
		}
		[TIdentifierAttribute("CreateNew")]
		public TForm1(System.ComponentModel.Component AOwner, [DefaultParameterValue(0)] int Dummy, [DefaultParameterValue(default(__n42ae3995bb5a27f8201ec102)), In] __n42ae3995bb5a27f8201ec102 i) : base(AOwner, Dummy, i) {
		}
		public TPanel Panel1;
		public TDBCtrlGrid DBCtrlGrid1;
		public TDatabase Database1;
		public TTable NAKLS;
		public TTable FIRMS;
		public TTable TYPES;
		public TAutoIncField NAKLSNaklId;
		public TDateField NAKLSNDate;
		public TDateField NAKLSNRetDate;
		public TSmallintField NAKLSNType;
		public TIntegerField NAKLSNFirm;
		public TFloatField NAKLSNCoeff;
		public TCurrencyField NAKLSNSum;
		public TCurrencyField NAKLSNPayedSum;
		public TCurrencyField NAKLSNRetSum;
		public TStringField NAKLSFIRMS;
		public TStringField NAKLSTYPE;
		public TDataSource DataSource1;
		public TDBComboBox DBComboBox1;
		public TDBComboBox DBComboBox2;
		public TDBEdit DBEdit1;
		public TDBEdit DBEdit2;
		public TDBNavigator DBNavigator1;
		public TLabel Label1;
		public TLabel Label2;
		public TLabel Label3;
		public TLabel Label4;
		public TBitBtn BitBtn1;
		[CLSCompliant(false)]
		[ComVisible(false)]
		public partial class Meta : TForm.__n5b1e0a34e8ae09a62a0eb5a3 {
			/// <summary>
			/// Single shared instance created by the static constructor; Main passes it to
			/// CreateForm to say which form class to build.
			/// </summary>
			public static TForm1.Meta Instance;
			public Meta() {
				// Ties this reference object to the TForm1 type and sets its parent to a static
				// value from the base class.
				FInstanceTypeHandle = typeof(TForm1).TypeHandle;
				FClassParent = TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
			}
			static Meta() {
				// Instance is assigned first, and then TForm1's static constructor runs, which
				// initializes Unit1 in turn.
				Instance = new TForm1.Meta();
				RuntimeHelpers.RunClassConstructor(typeof(TForm1).TypeHandle);
			}
			/// <summary>
			/// Builds a TForm1 from only an owner, through the one-argument constructor.
			/// </summary>
			public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner) {
				return new TForm1(AOwner);
			}
			/// <summary>
			/// Passes all three arguments unchanged to the constructor tagged CreateNew.
			/// </summary>
			public override object __n031d950c2947446590b0e203(System.ComponentModel.Component AOwner, [DefaultParameterValue(0)] int Dummy, [DefaultParameterValue(default(__n42ae3995bb5a27f8201ec102)), In] __n42ae3995bb5a27f8201ec102 i) {
				return new TForm1(AOwner, Dummy, i);
			}
		}
	}
}
