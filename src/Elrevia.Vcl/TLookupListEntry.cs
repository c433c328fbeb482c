/*
 * Factory object for TLookupListEntry. CreateInstance passes a key and a value, both
 * Variant-marked object parameters, straight to the entry constructor and returns the entry as
 * object.
 */
namespace Elrevia.Vcl
{
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[Elrevia.Delphi.TUnitName("Elrevia.Vcl.Db")]
public partial class TLookupListEntry {
  
  [CLSCompliant(false)]
  [ComVisible(false)]
  public partial class LookupEntryClass : Elrevia.Delphi.ObjectClassType {
    static LookupEntryClass(){
      fj = new TLookupListEntry.LookupEntryClass();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLookupListEntry).TypeHandle);
    }
    public LookupEntryClass(){
      FInstanceTypeHandle = typeof(TLookupListEntry).TypeHandle;
    }
    public virtual object CreateInstance([In()] [Variant()] object AKey, [In()] [Variant()] object AValue) {
      object result = (object) new TLookupListEntry(AKey, AValue);
      return result;
    }
  }
}
}
