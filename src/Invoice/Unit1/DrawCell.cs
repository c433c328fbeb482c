/*
 * Declares a form that holds a table of book records, one typed field per column, a data-aware
 * grid and a data source, and makes sure the runtime units it depends on are initialized before
 * the form type is used. Touching TForm1 runs its static constructor, which forces the Unit1
 * holder's static constructor; that constructor runs each listed runtime unit's class constructor
 * in order and then calls g.
 */
using System;
using System.Runtime.CompilerServices;
using Elrevia.Vcl;

namespace Unit1
{
	[Elrevia.Delphi.TUnitName("Unit1")]
	public class TForm1 : Elrevia.Vcl.TForm
	{
		public Elrevia.Vcl.TTable BOOKS;
		public Elrevia.Vcl.TAutoIncField BOOKSBookID;
		public Elrevia.Vcl.TStringField BOOKSBName;
		public Elrevia.Vcl.TStringField BOOKSBAuthor;
		public Elrevia.Vcl.TStringField BOOKSBPublish;
		public Elrevia.Vcl.TSmallintField BOOKSBYear;
		public Elrevia.Vcl.TSmallintField BOOKSBPages;
		public Elrevia.Vcl.TStringField BOOKSBISBN;
		public Elrevia.Vcl.TSmallintField BOOKSBStand;
		public Elrevia.Vcl.TSmallintField BOOKSBQuan;
		public Elrevia.Vcl.TCurrencyField BOOKSBPrice;
		public Elrevia.Vcl.TCurrencyField BOOKSBOpt;
		public Elrevia.Vcl.TCurrencyField BOOKSBRozn;
		public Elrevia.Vcl.TDBGrid DBGrid1;
		public Elrevia.Vcl.TDataSource DataSource1;
		static TForm1()
		{
			// Forcing Unit1's class constructor here initializes the runtime units before any
			// TForm1 instance is built, whichever of the two types is touched first.
			RuntimeHelpers.RunClassConstructor(typeof(Unit1.Units.Unit1).TypeHandle);
		}

		/// <summary>
		/// Passes the owner straight to the base form; this class adds no construction logic of its
		/// own.
		/// </summary>
		public TForm1(System.ComponentModel.Component AOwner)
			: base(AOwner)
		{
		}

		[Elrevia.Delphi.TIdentifier("CreateNew")]
		public TForm1(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue((Int32)(0))] Int32 Dummy, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue((Elrevia.Vcl.__n42ae3995bb5a27f8201ec102)0)] Elrevia.Vcl.__n42ae3995bb5a27f8201ec102 i)
			: base(AOwner, Dummy, i)
		{
		}
	}
}

namespace Unit1.Units
{
	public sealed class Unit1
	{
		/// <summary>
		/// Static slot for the form instance, shared by all callers; it stays null until something
		/// assigns it.
		/// </summary>
		public static TForm1 Form1;
		private sealed class FormHolder
		{
			private TForm1 TForm1;
		}

		static Unit1()
		{
			// Class constructors run in the listed order, so earlier units are initialized before
			// later ones; RunClassConstructor does nothing for a type that is already initialized.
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
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Db).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Grids).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.DBGrids).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.DBTables).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Types).TypeHandle);
			// Runs only after every unit above is initialized; its body is empty, so it adds no
			// further setup.
			g();
		}

		public static void g()
		{
		}
	}
}
