/*
 * Factory object for the internal StringCursor class. Its one CreateInstance overload forwards a
 * string and an integer position to the StringCursor constructor and returns the result as object.
 */
namespace Elrevia.Vcl
{
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class StringCursor {
  
  [ComVisible(false)]
  [CLSCompliant(false)]
  public partial class StringCursorFactory : Elrevia.Delphi.ObjectClassType {
    static StringCursorFactory(){
      eu = new StringCursor.StringCursorFactory();
      // Forces StringCursor's static constructor to run after the factory instance is stored.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StringCursor).TypeHandle);
    }
    public StringCursorFactory(){
      FInstanceTypeHandle = typeof(StringCursor).TypeHandle;
    }
    public virtual object CreateInstance(string Val, int Pos) {
      object result = (object) new StringCursor(Val, Pos);
      return result;
    }
  }
}
}
