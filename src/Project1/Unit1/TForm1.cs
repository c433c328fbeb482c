/*
 * Declares a form holding ADO tables, data sources, grids, panels, a splitter, a navigator and a
 * button, plus typed field objects for the NAKLS, MOVES and BOOKS tables. The nested Context class
 * acts as the form's class reference. Its single static Instance records TForm1's type handle and
 * parent, and it builds TForm1 objects through two overridden factories that mirror the two
 * constructors. The GetText-style handlers replace a field's display text, either formatting float
 * fields to two decimals or joining three string fields. The static constructor makes sure the
 * Unit1 unit class is initialized before the form type is used.
 */
namespace Unit1
{
    using Elrevia.Delphi;
    using Elrevia.Vcl;
    using Elrevia.Vcl.Units;

	using System;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

    /// <summary>
    /// TForm1 class declaration
    /// </summary>
    [TUnitName("Unit1")]
    public class TForm1 : Elrevia.Vcl.TForm
    {
        /// <summary>
        /// The base factory methods are overridden so that creating an object through this class
        /// reference yields a TForm1 rather than a base form.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class Context : Elrevia.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3
        {
			/// <summary>
			/// Created once by the static constructor below; Project1.Main passes it to
			/// Application.CreateForm.
			/// </summary>
			public static Context Instance;

			public Context()
                : base()
			{
				// Marks TForm1 as the concrete type and copies the parent link from the base
				// Context's static __nb235c1e93c71e7796b98d39c member.
				FInstanceTypeHandle = typeof(TForm1).TypeHandle;
				FClassParent = Elrevia.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
			}
			static Context()
			{
				// Instance is assigned before TForm1's class constructor is forced, so touching
				// Context also pulls in the Unit1 unit's dependency chain.
				Instance = new TForm1.Context();
				RuntimeHelpers.RunClassConstructor(typeof(TForm1).TypeHandle);
			}
			/// <summary>
			/// Forwards AOwner to the single-argument TForm1 constructor and returns the new form
			/// as Object.
			/// </summary>
			public override Object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
			{
				Object result = new TForm1(AOwner);
				return result;
			}
			/// <summary>
			/// Factory for the CreateNew constructor; Dummy and i carry default-value attributes of
			/// 0 and wwDisk, and all three are passed unchanged to TForm1(AOwner, Dummy, i).
			/// </summary>
			public override Object __n031d950c2947446590b0e203(System.ComponentModel.Component AOwner, [DefaultParameterValue(0)]
	Int32 Dummy, [In, DefaultParameterValue(__n42ae3995bb5a27f8201ec102.wwDisk)]
	Elrevia.Vcl.__n42ae3995bb5a27f8201ec102 i)
			{
				Object result = new TForm1(AOwner, Dummy, i);
				return result;
			}

        }

		/// <summary>
		/// Each component field is declared with new, hiding any inherited member of the same name.
		/// </summary>
		public new TADOConnection ADOConnection1;
        
		public new TADOTable NAKLS;
        
		public new TPanel Panel1;
        
		public new TPanel Panel2;
        
		public new TPanel Panel3;
        
		public new TSplitter Splitter1;
        
		public new TADOTable FIRMS;
        
		public new TADOTable TYPES;
        
		public new TADOTable MOVES;
        
		public new TADOTable BOOKS;
        
		public new TDataSource DataSource1;
        
		public new TDataSource DataSource2;
        
		public new TDBGrid DBGrid1;
        
		public new TDBGrid DBGrid2;
        
		public new TAutoIncField NAKLSNaklId;
        
		public new TDateTimeField NAKLSNDate;
        
		public new TDateTimeField NAKLSNRetDate;

		public new TSmallintField NAKLSNType;

		public new TIntegerField NAKLSNFirm;

		public new TFloatField NAKLSNCoeff;

		public new TFloatField NAKLSNSum;

		public new TFloatField NAKLSNPayedSum;

		public new TFloatField NAKLSNRetSum;

		public new TStringField NAKLSFIRM;

		public new TStringField NAKLSTYPE;

		public new TAutoIncField MOVESMoveID;

		public new TIntegerField MOVESNaklID;

		public new TIntegerField MOVESMBook;

		public new TSmallintField MOVESMQuan;

		public new TFloatField MOVESMPrice;

		public new TAutoIncField BOOKSBookID;

		public new TStringField BOOKSBName;

		public new TStringField BOOKSBAuthor;

		public new TStringField BOOKSBPublish;

		public new TSmallintField BOOKSBYear;

		public new TSmallintField BOOKSBPages;

		public new TStringField BOOKSBISBN;

		public new TSmallintField BOOKSBStand;

		public new TSmallintField BOOKSBQuan;

		public new TFloatField BOOKSBPrice;

		public new TFloatField BOOKSBOpt;

		public new TFloatField BOOKSBRozn;

		public new TStringField MOVESNAME;

		public new TStringField MOVESAUTHOR;

		public new TStringField MOVESPUBLISH;

		public new TDBNavigator DBNavigator1;

		public new TBitBtn BitBtn1;

		public void NAKLSNRetSumGetText(TField Sender, ref String Text, Boolean DisplayText)
		{
			// Ignores Sender and DisplayText and reads NAKLSNRetSum directly; ffNumber with
			// precision 10 and 2 digits adds thousands separators and two decimals, so 1234.5
			// shows as 1,234.50 where comma and period are the separators.
			Text = Elrevia.Vcl.Units.SysUtils.FloatToStrF(NAKLSNRetSum.Value, TFloatFormat.ffNumber, 10, 2);
		}

		public void NAKLSNSumGetText(TField Sender, ref String Text, Boolean DisplayText)
		{
			// Same two-decimal ffNumber formatting, applied to NAKLSNSum.
			Text = Elrevia.Vcl.Units.SysUtils.FloatToStrF(NAKLSNSum.Value, TFloatFormat.ffNumber, 10, 2);
		}

		public void NAKLSNPayedSumGetText(TField Sender, ref String Text, Boolean DisplayText)
		{
			Text = Elrevia.Vcl.Units.SysUtils.FloatToStrF(NAKLSNPayedSum.Value, TFloatFormat.ffNumber, 10, 2);
		}

		public void MOVESMPriceGetText(TField Sender, ref String Text, Boolean DisplayText)
		{
			Text = Elrevia.Vcl.Units.SysUtils.FloatToStrF(MOVESMPrice.Value, TFloatFormat.ffNumber, 10, 2);
		}

		public void NAKLSNCoeffGetText(TField Sender, ref String Text, Boolean DisplayText)
		{
			// The coefficient is cut to two decimals as well, so a value such as 0.125 cannot
			// appear as entered.
			Text = Elrevia.Vcl.Units.SysUtils.FloatToStrF(NAKLSNCoeff.Value, TFloatFormat.ffNumber, 10, 2);
		}

		public void MOVESNAMEGetText(TField Sender, ref String Text, Boolean DisplayText)
		{
			// Joins three MOVES string fields into one label, e.g. name A, author B and publisher
			// C give "A /B /C"; an empty part still leaves its " /" separator.
			Text = MOVESNAME.Value + " /" + MOVESAUTHOR.Value + " /" + MOVESPUBLISH.Value;
		}

        static TForm1()
        {
            //-- Ensure that the initialization routine(s) contained within 
            //-- the unit source code file's 'initialization uses' clause section (if existing)
            //-- are executed before any possible use (including static 
            //-- initialization ) of the unit's class variables, or any "part-used" unit
            RuntimeHelpers.RunClassConstructor(typeof(Unit1.Units.Unit1).TypeHandle);
        }

        /// <summary>
        /// Reached through Context's single-argument factory.
        /// </summary>
        public TForm1(System.ComponentModel.Component AOwner)
			: base(AOwner)
		{
		}

		/// <summary>
		/// TIdentifier maps this overload to the name CreateNew; Context's three-argument factory
		/// calls it.
		/// </summary>
		[TIdentifier("CreateNew")]
		public TForm1(System.ComponentModel.Component AOwner, [DefaultParameterValue(0)]
	Int32 Dummy, [In, DefaultParameterValue(__n42ae3995bb5a27f8201ec102.wwDisk)]
	Elrevia.Vcl.__n42ae3995bb5a27f8201ec102 i)
			: base(AOwner, Dummy, i)
		{
		}

    }
}
