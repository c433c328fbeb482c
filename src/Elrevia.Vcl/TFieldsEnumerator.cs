/*
 * Factory object for TFieldsEnumerator. CreateInstance takes a TFields and returns a new
 * enumerator as object. There is no FClassParent link because TFieldsEnumerator derives from no
 * VCL class.
 */
namespace Elrevia.Vcl
{
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[Elrevia.Delphi.TUnitName("Elrevia.Vcl.Db")]
public partial class TFieldsEnumerator {
  
  [CLSCompliant(false)]
  [ComVisible(false)]
  public partial class TFieldsEnumeratorFactory : Elrevia.Delphi.ObjectClassType {
    static TFieldsEnumeratorFactory(){
      fb = new TFieldsEnumerator.TFieldsEnumeratorFactory();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TFieldsEnumerator).TypeHandle);
    }
    public TFieldsEnumeratorFactory(){
      FInstanceTypeHandle = typeof(TFieldsEnumerator).TypeHandle;
    }
    public virtual object CreateInstance(TFields AFields) {
      object result = (object) new TFieldsEnumerator(AFields);
      return result;
    }
  }
}
}
