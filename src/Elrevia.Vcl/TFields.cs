/*
 * Factory object for TFields, a disposable class built from a TDataSet. The static constructor
 * stores the shared factory instance, then forces TFields' own static constructor to run.
 */
namespace Elrevia.Vcl
{
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[Elrevia.Delphi.TUnitName("Elrevia.Vcl.Db")]
public partial class TFields : System.IDisposable {
  
  [ComVisible(false)]
  [CLSCompliant(false)]
  public partial class TFieldsFactory : Elrevia.Delphi.ObjectClassType {
    static TFieldsFactory(){
      fa = new TFields.TFieldsFactory();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TFields).TypeHandle);
    }
    public TFieldsFactory(){
      FInstanceTypeHandle = typeof(TFields).TypeHandle;
    }
    public virtual object CreateInstance(Elrevia.Vcl.TDataSet ADataSet) {
      object result = (object) new TFields(ADataSet);
      return result;
    }
  }
}
}
