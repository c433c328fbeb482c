/*
 * Defines the main form of a demo that shows database tables in grids. It has public fields for
 * its components, typed dataset fields, and text handlers that control how some field values are
 * displayed. The nested meta class keeps one shared instance, created in its static constructor.
 * That instance's factory methods build TForm1 through either constructor, so code holding only
 * the meta object can create the form. TForm1's own static constructor runs the Unit1 unit's
 * initialization first.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Elrevia.Vcl;
using IBXDemo.Units;
using Unit1.Units;


namespace Unit1
{
	[Elrevia.Delphi.TUnitName("Unit1")]
	public class TForm1 : Elrevia.Vcl.TForm
	{
		public Elrevia.Vcl.TIBDatabase IBDatabase1;
		public Elrevia.Vcl.TIBTransaction IBTransaction1;
		public Elrevia.Vcl.TIBTable NAKLS;
		public Elrevia.Vcl.TIBTable MOVES;
		public Elrevia.Vcl.TDataSource DataSource1;
		public Elrevia.Vcl.TDataSource DataSource2;
		public Elrevia.Vcl.TPanel Panel1;
		public Elrevia.Vcl.TPanel Panel2;
		public Elrevia.Vcl.TPanel Panel3;
		public Elrevia.Vcl.TSplitter Splitter1;
		public Elrevia.Vcl.TDBGrid DBGrid1;
		public Elrevia.Vcl.TDBGrid DBGrid2;
		public Elrevia.Vcl.TDBNavigator DBNavigator1;
		public Elrevia.Vcl.TIBTable BOOKS;
		public Elrevia.Vcl.TIBTable FIRMS;
		public Elrevia.Vcl.TIBTable TYPES;
		public TIntegerField NAKLSNAKLID;
		public TDateTimeField NAKLSNDATE;
		public TDateTimeField NAKLSNRETDATE;
		public TSmallintField NAKLSNTYPE;
		public TFloatField NAKLSNCOEFF;
		public TFloatField NAKLSNSUM;
		public TFloatField NAKLSNPAYEDSUM;
		public TFloatField NAKLSNRETSUM;
		public TIntegerField NAKLSNFIRM;
		public TSmallintField NAKLSTYPEID;
		public TIntegerField MOVESMOVEID;
		public TIntegerField MOVESNAKLID;
		public TIntegerField MOVESMBOOK;
		public TSmallintField MOVESMQUAN;
		public TFloatField MOVESMPRICE;
		public Elrevia.Vcl.TBitBtn BitBtn1;
		public TStringField NAKLSFirms;
		public TStringField NAKLSTypes;
		public TStringField MOVESName;
		public TStringField MOVESAuthor;
		public TStringField MOVESPublish;
		/// <summary>
		/// Builds one display string from three fields of the current record, joined by " /". For
		/// example, Name "X", Author "Y" and Publish "Z" give "X /Y /Z". The values come from the
		/// form's own field objects rather than from Sender.
		/// </summary>
		public void MOVESAuthorGetText(Elrevia.Vcl.TField Sender, ref string Text, bool DisplayText)
		{
			Text = MOVESName.Value + " /" + MOVESAuthor.Value + " /" + MOVESPublish.Value;
		}


		/// <summary>
		/// The handlers from here down share one pattern: each replaces the shown text with its own
		/// field's value, formatted by FloatToStrF with the same format, precision and digit
		/// settings, so these numeric columns display alike.
		/// </summary>
		public void MOVESMPRICEGetText(Elrevia.Vcl.TField Sender, ref string Text, bool DisplayText)
		{
			Text = Elrevia.Vcl.Units.SysUtils.FloatToStrF(MOVESMPRICE.Value, TFloatFormat.ffNumber, 10, 2);
		}


		public void NAKLSNRETSUMGetText(Elrevia.Vcl.TField Sender, ref string Text, bool DisplayText)
		{
			Text = Elrevia.Vcl.Units.SysUtils.FloatToStrF(NAKLSNRETSUM.Value, TFloatFormat.ffNumber, 10, 2);
		}


		public void NAKLSNPAYEDSUMGetText(Elrevia.Vcl.TField Sender, ref string Text, bool DisplayText)
		{
			Text = Elrevia.Vcl.Units.SysUtils.FloatToStrF(NAKLSNPAYEDSUM.Value, TFloatFormat.ffNumber, 10, 2);
		}


		public void NAKLSNSUMGetText(Elrevia.Vcl.TField Sender, ref string Text, bool DisplayText)
		{
			Text = Elrevia.Vcl.Units.SysUtils.FloatToStrF(NAKLSNSUM.Value, TFloatFormat.ffNumber, 10, 2);
		}


		public void NAKLSNCOEFFGetText(Elrevia.Vcl.TField Sender, ref string Text, bool DisplayText)
		{
			Text = Elrevia.Vcl.Units.SysUtils.FloatToStrF(NAKLSNCOEFF.Value, TFloatFormat.ffNumber, 10, 2);
		}

		/// <summary>
		/// Running Unit1's static constructor here ensures that every library unit it lists is
		/// initialized before TForm1 is first used.
		/// </summary>
		static TForm1()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit1.Units.Unit1).TypeHandle);
		}

		public TForm1(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}

		/// <summary>
		/// This overload is exposed under the identifier CreateNew and passes Dummy and Flags
		/// unchanged to the base form constructor.
		/// </summary>
		[Elrevia.Delphi.TIdentifier("CreateNew")]
		public TForm1(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.DefaultParameterValue(default(Elrevia.Vcl.__n42ae3995bb5a27f8201ec102))] Elrevia.Vcl.__n42ae3995bb5a27f8201ec102 Flags) : base(AOwner, Dummy, Flags)
		{
		}
		/// <summary>
		/// Class-reference object for TForm1: it records TForm1's type handle and its parent's meta
		/// object, and it builds new instances on request.
		/// </summary>
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class TForm1Meta : Elrevia.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3
		{
			public static TForm1Meta e;

			public TForm1Meta() : base()
			{
				FInstanceTypeHandle = typeof(TForm1).TypeHandle;
				FClassParent = Elrevia.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
			}

			static TForm1Meta()
			{
				// The shared instance is assigned before TForm1's static constructor is forced, so
				// e is already set when that chain runs.
				e = new Unit1.TForm1.TForm1Meta();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TForm1).TypeHandle);
			}

			/// <summary>
			/// Factory override that builds the form through the single-argument constructor.
			/// </summary>
			public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
			{
				return new TForm1(AOwner);
			}

			public override object __n031d950c2947446590b0e203(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.DefaultParameterValue(default(Elrevia.Vcl.__n42ae3995bb5a27f8201ec102))] Elrevia.Vcl.__n42ae3995bb5a27f8201ec102 Flags)
			{
				return new TForm1(AOwner, Dummy, Flags);
			}
		}

	}	// class TForm1
}	// Unit1
