/*
 * Factory object for TParam, a collection item. Besides the overridden collection-based
 * CreateInstance, it adds an overload that takes the owning TParams and a TParamType.
 */
namespace Elrevia.Vcl
{
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[Elrevia.Delphi.TUnitName("Elrevia.Vcl.Db")]
public partial class TParam : TCollectionItem {
  
  [CLSCompliant(false)]
  [ComVisible(false)]
  public partial class TParamFactory : TCollectionItem.CollectionItemClass {
    static TParamFactory(){
      fu = new TParam.TParamFactory();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TParam).TypeHandle);
    }
    public TParamFactory(){
      FInstanceTypeHandle = typeof(TParam).TypeHandle;
      FClassParent = TCollectionItem.CollectionItemClass.__nb235c1e93c71e7796b98d39c;
    }
    public override object CreateInstance(TCollection Collection) {
      object result = (object) new TParam(Collection);
      return result;
    }
    /// <summary>
    /// This is not an override, so only callers holding a TParamFactory reference see the
    /// TParams-and-TParamType overload.
    /// </summary>
    public virtual object CreateInstance(TParams AParams, TParamType AParamType) {
      object result = (object) new TParam(AParams, AParamType);
      return result;
    }
  }
}
}
