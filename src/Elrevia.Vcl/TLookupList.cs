/*
 * Factory object for TLookupList, a TObjectList subtype, chained to TObjectList's nested factory
 * __nbc038c68219c841419d8eb42. Its two overloads cover the default constructor and one taking the
 * AOwnsObjects flag.
 */
namespace Elrevia.Vcl
{
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[Elrevia.Delphi.TUnitName("Elrevia.Vcl.Db")]
public partial class TLookupList : Elrevia.Vcl.TObjectList {
  
  [CLSCompliant(false)]
  [ComVisible(false)]
  public partial class TLookupListFactory : Elrevia.Vcl.TObjectList.__nbc038c68219c841419d8eb42 {
    static TLookupListFactory(){
      fi = new TLookupList.TLookupListFactory();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLookupList).TypeHandle);
    }
    public TLookupListFactory(){
      FInstanceTypeHandle = typeof(TLookupList).TypeHandle;
      FClassParent = TObjectList.__nbc038c68219c841419d8eb42.__nb235c1e93c71e7796b98d39c;
    }
    public virtual object CreateInstance() {
      object result = (object) new TLookupList();
      return result;
    }
    /// <summary>
    /// AOwnsObjects is forwarded unchanged. The parameterless overload leaves that choice to
    /// TLookupList's default constructor.
    /// </summary>
    public virtual object CreateInstance(bool AOwnsObjects) {
      object result = (object) new TLookupList(AOwnsObjects);
      return result;
    }
  }
}
}
