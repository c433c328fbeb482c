/*
 * Factory object for TNamedItem, chained to the shared CollectionItemClass instance. It overrides
 * CreateInstance(TCollection) to build a TNamedItem. The instance it stores in fe is what
 * TFieldDefFactory uses as its FClassParent.
 */
namespace Elrevia.Vcl
{
using System;
using System.Runtime.InteropServices;

[Elrevia.Delphi.TUnitName("Elrevia.Vcl.Db")]
public partial class TNamedItem : TCollectionItem {
  
  [CLSCompliant(false)]
  [ComVisible(false)]
  public partial class TNamedItemFactory : TCollectionItem.CollectionItemClass {
    static TNamedItemFactory(){
      fe = new TNamedItem.TNamedItemFactory();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TNamedItem).TypeHandle);
    }
    public TNamedItemFactory(){
      FInstanceTypeHandle = typeof(TNamedItem).TypeHandle;
      FClassParent = TCollectionItem.CollectionItemClass.__nb235c1e93c71e7796b98d39c;
    }
    public override object CreateInstance(TCollection Collection) {
      object result = (object) new TNamedItem(Collection);
      return result;
    }
  }
}
}
