/*
 * Factory object for the TCheckConstraints collection. It derives from TCollection's nested
 * factory __n9b6f30f05d18bef4c68d63d9 and builds instances from an owner passed as a
 * MarshalByRefObject.
 */
namespace Elrevia.Vcl
{
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[Elrevia.Delphi.TUnitName("Elrevia.Vcl.Db")]
public partial class TCheckConstraints : Elrevia.Vcl.TCollection {
  
  [CLSCompliant(false)]
  [ComVisible(false)]
  public partial class TCheckConstraintsFactory : Elrevia.Vcl.TCollection.__n9b6f30f05d18bef4c68d63d9 {
    static TCheckConstraintsFactory(){
      fr = new TCheckConstraints.TCheckConstraintsFactory();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TCheckConstraints).TypeHandle);
    }
    public TCheckConstraintsFactory(){
      FInstanceTypeHandle = typeof(TCheckConstraints).TypeHandle;
      // Chains to the shared parent-factory instance held in __nb235c1e93c71e7796b98d39c on that
      // nested type.
      FClassParent = TCollection.__n9b6f30f05d18bef4c68d63d9.__nb235c1e93c71e7796b98d39c;
    }
    public virtual object CreateInstance(System.MarshalByRefObject Owner) {
      object result = (object) new TCheckConstraints(Owner);
      return result;
    }
  }
}
}
