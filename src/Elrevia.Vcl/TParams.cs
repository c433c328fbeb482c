/*
 * Factory object for the TParams collection, chained to TCollection's nested factory. Its three
 * overloads build from an owner, from no arguments, or from an item class.
 */
namespace Elrevia.Vcl
{
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[Elrevia.Delphi.TUnitName("Elrevia.Vcl.Db")]
public partial class TParams : TCollection {
  
  [CLSCompliant(false)]
  [ComVisible(false)]
  public partial class TParamsFactory : TCollection.__n9b6f30f05d18bef4c68d63d9 {
    static TParamsFactory(){
      ft = new TParams.TParamsFactory();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TParams).TypeHandle);
    }
    public TParamsFactory(){
      FInstanceTypeHandle = typeof(TParams).TypeHandle;
      FClassParent = TCollection.__n9b6f30f05d18bef4c68d63d9.__nb235c1e93c71e7796b98d39c;
    }
    public virtual object CreateInstance(System.MarshalByRefObject Owner) {
      object result = (object) new TParams(Owner);
      return result;
    }
    public virtual object CreateInstance() {
      object result = (object) new TParams();
      return result;
    }
    /// <summary>
    /// ItemClass accepts any CollectionItemClass-derived factory, TParamFactory among them, and
    /// passes it unchanged to the TParams constructor.
    /// </summary>
    public virtual object CreateInstance([Elrevia.Delphi.TAliasType(typeof(TCollectionItem.CollectionItemClass))] TCollectionItem.CollectionItemClass ItemClass) {
      object result = (object) new TParams(ItemClass);
      return result;
    }
  }
}
}
