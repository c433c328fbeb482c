/*
 * Factory object for TFieldList, chained to TFlatListFactory's shared instance. The abstract
 * TFlatList's factory yields null, but this CreateInstance builds a real TFieldList for the given
 * data set.
 */
namespace Elrevia.Vcl
{
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[Elrevia.Delphi.TUnitName("Elrevia.Vcl.Db")]
public partial class TFieldList : TFlatList {
  
  [CLSCompliant(false)]
  [ComVisible(false)]
  public partial class TFieldListFactory : TFlatList.TFlatListFactory {
    static TFieldListFactory(){
      fn = new TFieldList.TFieldListFactory();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TFieldList).TypeHandle);
    }
    public TFieldListFactory(){
      FInstanceTypeHandle = typeof(TFieldList).TypeHandle;
      FClassParent = TFlatListFactory.fm;
    }
    public virtual object CreateInstance(Elrevia.Vcl.TDataSet ADataSet) {
      object result = (object) new TFieldList(ADataSet);
      return result;
    }
  }
}
}
