/*
 * Tracks named fields of DataSet and reports changes through two single-handler events.
 * ActiveChanged, reached also through LayoutChanged and a FieldNames change, rebuilds Fields from
 * FieldNames. If the link is active with fields found it fires OnMasterChange, otherwise
 * OnMasterDisable, but only while the data set given to the constructor is active and not being
 * destroyed. RecordChanged fires OnMasterChange when a tracked field or the whole record changes.
 * Dispose frees the Fields list.
 */
namespace Elrevia.Vcl
{
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using ms=Elrevia.Delphi.Units.System;
using p=Elrevia.Vcl.Units.SysUtils;

[Elrevia.Delphi.TUnitName("Elrevia.Vcl.Db")]
public partial class TMasterDataLink : TDetailDataLink {
  
  [ComVisible(false)]
  [CLSCompliant(false)]
  public partial class TMasterDataLinkFactory : TDetailDataLink.DetailDataLinkInfo {
    static TMasterDataLinkFactory(){
      hg = new TMasterDataLink.TMasterDataLinkFactory();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMasterDataLink).TypeHandle);
    }
    public TMasterDataLinkFactory(){
      FInstanceTypeHandle = typeof(TMasterDataLink).TypeHandle;
      FClassParent = DetailDataLinkInfo.gf;
    }
    public virtual object CreateInstance(TDataSet DataSet) {
      object result = (object) new TMasterDataLink(DataSet);
      return result;
    }
  }
  
  /// <summary>
  /// Rebuilds only when ms.__n5c13c701d68c16d38d30a747 returns non-zero for the old and new names,
  /// so assigning the same string again fires no event.
  /// </summary>
  internal void SetFieldNames([In()] string Value) {
    if (ms.__n5c13c701d68c16d38d30a747(this.FFieldNames, Value) != 0) {
      this.FFieldNames = Value;
      this.ActiveChanged();
    }
  }
  
  protected internal override void ActiveChanged() {
    // Clearing first means an inactive link ends with an empty list, which then routes to
    // OnMasterDisable below.
    this.FFields.Clear();
    if (this.Active) {
      try {
        this.DataSet.GetFieldList(this.FFields, this.FFieldNames);
      }
      catch (System.Exception ee_) {
        // Unwraps RuntimeWrappedException, so an object thrown that is not an Exception is stored
        // as itself in ms.__n27183e02080b4dd4d85181a9.
        object e = ee_ is System.Runtime.CompilerServices.RuntimeWrappedException ? ((
        System.Runtime.CompilerServices.RuntimeWrappedException)ee_).WrappedException : 
        ee_;
        ms.__n27183e02080b4dd4d85181a9 = e;
        // Removes any fields GetFieldList added before failing, so no partial list survives. The
        // bare throw then rethrows the original exception with its stack trace intact.
        this.FFields.Clear();
        throw;
      }
    }
    // Events fire only while FDataSet is active and not in csDestroying. For example, if FDataSet
    // is closed, the list is rebuilt but no handler is called.
    if (this.FDataSet.Active && ((Elrevia.Vcl.TComponentState) TComponentHelper.get_ComponentState(this.FDataSet) & Elrevia.Vcl.TComponentState.csDestroying) == 0) {
      // An inactive link, or an active one whose rebuilt list is empty, takes the OnMasterDisable
      // path.
      if (this.Active && this.FFields.Count > 0) {
        if (this.FOnMasterChange != null) {
          this.FOnMasterChange(this);
        }
      }
      else {
        if (this.FOnMasterDisable != null) {
          this.FOnMasterDisable(this);
        }
      }
    }
  }
  
  /// <summary>
  /// Skips the check when FDataSet is closed, so the call never reaches an inactive data set.
  /// </summary>
  protected internal override void CheckBrowseMode() {
    if (this.FDataSet.Active) {
      this.FDataSet.CheckBrowseMode();
    }
  }
  
  /// <summary>
  /// Reports the data set passed to the constructor, not the inherited DataSet, as the detail data
  /// set.
  /// </summary>
  protected internal override Elrevia.Vcl.TDataSet GetDetailDataSet() {
    Elrevia.Vcl.TDataSet result = this.FDataSet;
    return result;
  }
  
  /// <summary>
  /// Treats a layout change like an activation change: Fields is rebuilt from FieldNames and one of
  /// the two events may fire.
  /// </summary>
  protected internal override void LayoutChanged() {
    this.ActiveChanged();
  }
  
  protected internal override void RecordChanged(Elrevia.Vcl.TField Field) {
    // Nothing happens while DataSource is in dsSetKey, while FDataSet is closed, or when no fields
    // are tracked.
    if (this.DataSource.State != Elrevia.Vcl.TDataSetState.dsSetKey && this.FDataSet.Active && this.FFields.Count > 0) {
      // A null Field stands for a whole-record change and passes. Otherwise only a tracked field
      // passes: with Fields holding A and B, a change to C fires nothing.
      if (Field == null || this.FFields.IndexOf(Field) >= 0) {
        if (this.FOnMasterChange != null) {
          this.FOnMasterChange(this);
        }
      }
    }
  }
  
  /// <summary>
  /// Fields is built with false as its TObjectList ownership flag, so Clear drops entries without
  /// freeing them.
  /// </summary>
  public TMasterDataLink(Elrevia.Vcl.TDataSet DataSet) {
    this.FDataSet = DataSet;
    this.FFields = new Elrevia.Vcl.TObjectList(false);
  }
  
  /// <summary>
  /// Guarded by Disposed_, so repeat calls do nothing. FFields goes through a temporary because
  /// FreeAndNil takes an object by ref, which leaves Fields null before base.Dispose runs.
  /// </summary>
  public override void Dispose() {
    if (!this.Disposed_) {
      object tmp0 = FFields;
      p.FreeAndNil(ref tmp0);
      this.FFields = tmp0 as Elrevia.Vcl.TObjectList;
      base.Dispose();
      this.Disposed_ = true;
    }
  }
  
  /// <summary>
  /// Assigning goes through SetFieldNames, so it can rebuild Fields and fire an event immediately.
  /// </summary>
  [Browsable(false)]
  public string FieldNames {
    get {
      string result = this.FFieldNames;
      return result;
    }
    [param: In()]
    set {
      this.SetFieldNames(value);
    }
  }
  
  /// <summary>
  /// Returns the live list, which ActiveChanged clears and refills in place. After Dispose it is
  /// null.
  /// </summary>
  [Browsable(false)]
  public Elrevia.Vcl.TObjectList Fields {
    get {
      Elrevia.Vcl.TObjectList result = this.FFields;
      return result;
    }
  }
  
  /// <summary>
  /// These accessors are Synchronized, so each one locks on the link instance while reading or
  /// writing the handler field.
  /// </summary>
  [MethodImpl(MethodImplOptions.Synchronized)]
  public Elrevia.Vcl.TNotifyEvent get_OnMasterChange() {
    Elrevia.Vcl.TNotifyEvent result = this.FOnMasterChange;
    return result;
  }
  
  [MethodImpl(MethodImplOptions.Synchronized)]
  public void set_OnMasterChange(Elrevia.Vcl.TNotifyEvent Value) {
    this.FOnMasterChange = Value;
  }
  
  /// <summary>
  /// Adding replaces the single stored handler rather than combining delegates, so subscribing a
  /// second handler drops the first.
  /// </summary>
  [Browsable(false)]
  public event Elrevia.Vcl.TNotifyEvent OnMasterChange {
    [MethodImpl(MethodImplOptions.Synchronized)]
    add {
      this.set_OnMasterChange(value);
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    remove {
      // Removing clears the handler only when the given delegate equals the stored one; any other
      // value leaves it in place.
      if (this.FOnMasterChange == value) {
        this.set_OnMasterChange(null);
      }
    }
  }
  
  [MethodImpl(MethodImplOptions.Synchronized)]
  public Elrevia.Vcl.TNotifyEvent get_OnMasterDisable() {
    Elrevia.Vcl.TNotifyEvent result = this.FOnMasterDisable;
    return result;
  }
  
  [MethodImpl(MethodImplOptions.Synchronized)]
  public void set_OnMasterDisable(Elrevia.Vcl.TNotifyEvent Value) {
    this.FOnMasterDisable = Value;
  }
  
  /// <summary>
  /// Follows the same single-handler add and remove rules as OnMasterChange.
  /// </summary>
  [Browsable(false)]
  public event Elrevia.Vcl.TNotifyEvent OnMasterDisable {
    [MethodImpl(MethodImplOptions.Synchronized)]
    add {
      this.set_OnMasterDisable(value);
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    remove {
      if (this.FOnMasterDisable == value) {
        this.set_OnMasterDisable(null);
      }
    }
  }
  
  /// <summary>
  /// Forces the static constructor of Elrevia.Vcl.Units.Db to run before any TMasterDataLink member
  /// is used.
  /// </summary>
  static TMasterDataLink() {
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Db).TypeHandle);
  }
}
}
