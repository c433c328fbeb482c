/*
 * Factory object for the abstract TFlatList, derived from TStringList's nested factory and chained
 * to its shared instance. Its stored instance is the parent that TFieldListFactory links to.
 */
namespace Elrevia.Vcl
{
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[Elrevia.Delphi.TUnitName("Elrevia.Vcl.Db")]
public abstract partial class TFlatList : TStringList {
  
  [CLSCompliant(false)]
  [ComVisible(false)]
  public partial class TFlatListFactory : TStringList.__nc06299aa81f37dc9f40982cd {
    static TFlatListFactory(){
      fm = new TFlatList.TFlatListFactory();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TFlatList).TypeHandle);
    }
    public TFlatListFactory(){
      FInstanceTypeHandle = typeof(TFlatList).TypeHandle;
      FClassParent = TStringList.__nc06299aa81f37dc9f40982cd.__nb235c1e93c71e7796b98d39c;
    }
    public virtual object CreateInstance(Elrevia.Vcl.TDataSet ADataSet) {
      // TFlatList is abstract and cannot be constructed, so this returns null. A caller needing an
      // instance must go through a concrete subclass's factory.
      object result = (object) null;
      return result;
    }
  }
}
}
