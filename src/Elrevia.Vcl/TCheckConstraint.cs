/*
 * Class-reference object for TCheckConstraint, a collection item. It overrides
 * CreateInstance(TCollection), so code that calls it through the base CollectionItemClass type
 * gets a TCheckConstraint.
 */
namespace Elrevia.Vcl
{
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[Elrevia.Delphi.TUnitName("Elrevia.Vcl.Db")]
public partial class TCheckConstraint : TCollectionItem {
  
  [CLSCompliant(false)]
  [ComVisible(false)]
  public partial class CheckConstraintClass : TCollectionItem.CollectionItemClass {
    static CheckConstraintClass(){
      fs = new TCheckConstraint.CheckConstraintClass();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TCheckConstraint).TypeHandle);
    }
    public CheckConstraintClass(){
      FInstanceTypeHandle = typeof(TCheckConstraint).TypeHandle;
      // The parent is the shared CollectionItemClass instance held in __nb235c1e93c71e7796b98d39c,
      // matching TCheckConstraint's base class TCollectionItem.
      FClassParent = TCollectionItem.CollectionItemClass.__nb235c1e93c71e7796b98d39c;
    }
    public override object CreateInstance(TCollection Collection) {
      object result = (object) new TCheckConstraint(Collection);
      return result;
    }
  }
}
}
