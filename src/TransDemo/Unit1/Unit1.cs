using System;

namespace Unit1
{
    /// <summary>
    /// The attribute ties this form class to the unit name "Unit1", which is also the name of the
    /// class in Unit1.Units that holds the global Form1 reference.
    /// </summary>
    [Elrevia.Delphi.TUnitName("Unit1")]
    public class TForm1 : Elrevia.Vcl.TForm
    {
        /// <summary>
        /// No component field is assigned in this class. They must be filled in before use:
        /// FormActivate dereferences SpinEdit1, and calling it while that field is null throws
        /// NullReferenceException.
        /// </summary>
        public Elrevia.Vcl.TDataSource DataSource1;
        public Elrevia.Vcl.TDataSource DataSource2;
        public Elrevia.Vcl.TDBGrid DBGrid1;
        public Elrevia.Vcl.TDBGrid DBGrid2;
        public Elrevia.Vcl.TSpinEdit SpinEdit1;
        public Elrevia.Vcl.TButton Button1;
        public Elrevia.Vcl.TLabel Label1;
        public Elrevia.Vcl.TLabel Label2;
        public Elrevia.Vcl.TIBDatabase IBDatabase1;
        public Elrevia.Vcl.TIBTransaction IBTransaction1;
        public Elrevia.Vcl.TIBTable DEB;
        public Elrevia.Vcl.TIBTable CRED;
        public Elrevia.Vcl.TIntegerField DEBNCOUNT;
        public Elrevia.Vcl.TFloatField DEBSUMM;
        public Elrevia.Vcl.TIntegerField CREDNCOUNT;
        public Elrevia.Vcl.TFloatField CREDSUMM;
        public Elrevia.Vcl.TIBQuery IBQuery1;


        /// <summary>
        /// Ignores Sender and moves input focus to SpinEdit1, so the spin edit takes keyboard input
        /// whenever this handler runs.
        /// </summary>
        public void FormActivate(object Sender)
        {
            SpinEdit1.SetFocus();
        }


  /// <summary>
  /// Describes TForm1 to the framework. It is a class-reference object that records the instance
  /// type and the parent class, and it builds instances through CreateOverride. Main hands its
  /// Default instance to Application.CreateForm.
  /// </summary>
  [CLSCompliant(false)]
  [System.Runtime.InteropServices.ComVisible(false)]
  public class _Class : Elrevia.Vcl.TForm._Class
  {
    /// <summary>
    /// The single instance, created once by the static constructor below. Main reads it before
    /// calling CreateForm.
    /// </summary>
    public static _Class Default;

    public _Class() : base()
    {
      // Links this class reference to TForm1's runtime type. The parent is TForm's own Default, so
      // the chain mirrors the TForm1 : TForm inheritance.
      FInstanceTypeHandle = typeof(TForm1).TypeHandle;
      FClassParent = Elrevia.Vcl.TForm._Class.Default;
    }

    static _Class()
    {
      // Default is assigned before TForm1's class constructor is forced to run. Code triggered
      // from that constructor can therefore already see a non-null Default.
      Default = new _Class();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TForm1).TypeHandle);
    }

    /// <summary>
    /// Each CreateOverride overload forwards its arguments unchanged to the TForm1 constructor with
    /// the matching signature.
    /// </summary>
    public override object CreateOverride(System.ComponentModel.Component AOwner)
    {
      return new TForm1(AOwner);
    }

    public override object CreateOverride(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In]Elrevia.Vcl.TCreateParams i)
    {
      return new TForm1(AOwner, Dummy, i);
    }
  }

        /// <summary>
        /// Inside namespace Unit1, Units.Unit1 resolves to Unit1.Units.Unit1. Its static
        /// constructor must have run, together with all the library units it initializes, before
        /// any TForm1 is built.
        /// </summary>
        static TForm1()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.Unit1).TypeHandle);
        }

        public TForm1(System.ComponentModel.Component AOwner):base(AOwner)
        {
        }

        /// <summary>
        /// Tagged with the identifier "CreateNew". When a caller omits Dummy, it defaults to 0.
        /// </summary>
        [Elrevia.Delphi.TIdentifier("CreateNew")]
        public TForm1(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In]Elrevia.Vcl.TCreateParams i):base(AOwner, Dummy, i)
        {
        }
    }
}

namespace Elrevia.Vcl.Units
{
    /// <summary>
    /// Its static constructor first initializes the System and Types units, then runs this class's
    /// own initialization hook, so dependencies come first.
    /// </summary>
    sealed class Windows
    {
        static Windows()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
            Elrevia_Vcl_Units_Initialization();
        }

        /// <summary>
        /// Empty hook, called once from the static constructor.
        /// </summary>
        internal static void Elrevia_Vcl_Units_Initialization()
        {
        }
    }
}

namespace Unit1.Units
{
    /// <summary>
    /// Holds the application's global Form1 reference, which Main sets after CreateForm returns.
    /// </summary>
    public sealed class Unit1
    {
        public static TForm1 Form1;
        public static void Elrevia_Vcl_Units_Initialization()
        {
        }

        /// <summary>
        /// Runs each listed unit's class constructor in order, then this unit's own hook. The
        /// runtime runs a class constructor at most once, so units that several classes list are
        /// initialized only once.
        /// </summary>
        static Unit1()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Messages).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Variants).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Graphics).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Controls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Forms).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Dialogs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.StdCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Spin).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Grids).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.DBGrids).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Db).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.ADODB).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.DBXpress).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.DBClient).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.SimpleDS).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.SqlExpr).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.FMTBcd).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.IBQuery).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.IBCustomDataSet).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.IBTable).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.IBDatabase).TypeHandle);
            Elrevia_Vcl_Units_Initialization();
        }
    }
}

namespace TransDemo.Units
{
    public sealed class TransDemo
    {
        /// <summary>
        /// STAThread puts the main thread in a single-threaded COM apartment, which the UI
        /// components run on.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            Elrevia.Vcl.Units.Forms.Application.Initialize();
            // CreateForm takes its target as a ref object. The global is therefore copied into an
            // object temporary, and the result is written back afterwards.
            object TempVar0 = Unit1.Units.Unit1.Form1;
            Elrevia.Vcl.Units.Forms.Application.CreateForm((Elrevia.Delphi.System._Class)Unit1.TForm1._Class.Default, ref TempVar0);
            // The "as" cast leaves Form1 null if CreateForm stores anything other than a TForm1.
            Unit1.Units.Unit1.Form1 = TempVar0 as Unit1.TForm1;
            // Run is called only after the form exists and Form1 has been set.
            Elrevia.Vcl.Units.Forms.Application.Run();
        }

        /// <summary>
        /// Before Main runs, this initializes the System, SysUtils and Forms units and the Unit1
        /// unit, so Application and TForm1._Class.Default are ready.
        /// </summary>
        static TransDemo()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Forms).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit1.Units.Unit1).TypeHandle);
        }
    }
}
