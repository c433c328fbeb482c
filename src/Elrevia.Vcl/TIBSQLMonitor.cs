/*
 * Makes the inherited SQL monitor's OnSQL event, TraceFlags and Enabled visible in the designer,
 * passing every get, set, add and remove straight to the base class. The get_OnSQL and set_OnSQL
 * methods and the event accessors are marked Synchronized, so each locks on the instance while it
 * runs.
 */
namespace Elrevia.Vcl {
  using System;
  using System.ComponentModel;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using Elrevia.Vcl.Units;

  [Elrevia.Delphi.TUnitName("Elrevia.Vcl.IBSQLMonitor")]
  public partial class TIBSQLMonitor : TIBCustomSQLMonitor {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public TSQLEvent get_OnSQL() {
      return base.get_OnSQL();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnSQL(TSQLEvent Value) {
      base.set_OnSQL(Value);
    }

    public event TSQLEvent OnSQL { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]add { base.OnSQL += value; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]remove { base.OnSQL -= value; } }

    [Browsable(true)]
    public new TTraceFlags TraceFlags { get { return base.TraceFlags; } set { base.TraceFlags = value; } }

    [Browsable(true)]
    [DefaultValue((short)(-1))]
    public new bool Enabled { get { return base.Enabled; } [param: In] set { base.Enabled = value; } }

    /// <summary>
    /// Makes sure the static constructor of the Elrevia.Vcl.Units.IBSQLMonitor class runs first.
    /// </summary>
    static TIBSQLMonitor() {
      RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.IBSQLMonitor).TypeHandle);
    }

    public TIBSQLMonitor(System.ComponentModel.Component AOwner)
      : base(AOwner) {

    }

    [ComVisible(false)]
    [CLSCompliant(false)]
    public partial class ck : TIBCustomSQLMonitor.aq {

      /// <summary>
      /// Records TIBSQLMonitor's type handle and sets TIBCustomSQLMonitor.aq.gn as the parent.
      /// </summary>
      public ck() {
        FInstanceTypeHandle = typeof(TIBSQLMonitor).TypeHandle;
        FClassParent = TIBCustomSQLMonitor.aq.gn;
      }

      /// <summary>
      /// Stores one ck instance in ig, then runs TIBSQLMonitor's static constructor.
      /// </summary>
      static ck() {
        ig = new TIBSQLMonitor.ck();
        RuntimeHelpers.RunClassConstructor(typeof(TIBSQLMonitor).TypeHandle);
      }

      /// <summary>
      /// Builds a new TIBSQLMonitor owned by AOwner.
      /// </summary>
      public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner) {
        return new TIBSQLMonitor(AOwner);
      }
    } // class ck
  } // class TIBSQLMonitor

} // namespace Elrevia.Vcl
