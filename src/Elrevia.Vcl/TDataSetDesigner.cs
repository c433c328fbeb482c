/*
 * Factory object for TDataSetDesigner. Its single CreateInstance overload takes a TDataSet and
 * returns a new designer as object. No FClassParent is set, since TDataSetDesigner names no base
 * class, only IDisposable.
 */
namespace Elrevia.Vcl
{
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[Elrevia.Delphi.TUnitName("Elrevia.Vcl.Db")]
public partial class TDataSetDesigner : System.IDisposable {
  
  [CLSCompliant(false)]
  [ComVisible(false)]
  public partial class DataSetDesignerClass : Elrevia.Delphi.ObjectClassType {
    static DataSetDesignerClass(){
      fh = new TDataSetDesigner.DataSetDesignerClass();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDataSetDesigner).TypeHandle);
    }
    public DataSetDesignerClass(){
      FInstanceTypeHandle = typeof(TDataSetDesigner).TypeHandle;
    }
    public virtual object CreateInstance(Elrevia.Vcl.TDataSet DataSet) {
      object result = (object) new TDataSetDesigner(DataSet);
      return result;
    }
  }
}
}
