/*
 * Factory object for TFieldDef, chained to TNamedItemFactory because TFieldDef derives from
 * TNamedItem. It offers two ways to build one: a full definition (owner, name, field type, size,
 * required flag, field number) or the collection-item path.
 */
namespace Elrevia.Vcl
{
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[Elrevia.Delphi.TUnitName("Elrevia.Vcl.Db")]
public partial class TFieldDef : TNamedItem {
  
  [CLSCompliant(false)]
  [ComVisible(false)]
  public partial class TFieldDefFactory : TNamedItem.TNamedItemFactory {
    static TFieldDefFactory(){
      ff = new TFieldDef.TFieldDefFactory();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TFieldDef).TypeHandle);
    }
    public TFieldDefFactory(){
      FInstanceTypeHandle = typeof(TFieldDef).TypeHandle;
      FClassParent = TNamedItemFactory.fe;
    }
    public virtual object CreateInstance(Elrevia.Vcl.TFieldDefs Owner, [In()] string Name, Elrevia.Vcl.TFieldType DataType, int Size, bool Required, int FieldNo) {
      object result = (object) new TFieldDef(Owner, Name, DataType, Size, Required, FieldNo);
      return result;
    }
    /// <summary>
    /// Overrides the base collection-item creator, so callers holding a TNamedItemFactory or
    /// CollectionItemClass reference still get a TFieldDef.
    /// </summary>
    public override object CreateInstance(TCollection Collection) {
      object result = (object) new TFieldDef(Collection);
      return result;
    }
  }
}
}
