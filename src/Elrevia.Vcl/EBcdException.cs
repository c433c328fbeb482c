/*
 * Factory object for EBcdException, the base that EBcdOverflowException derives from. It creates
 * instances through virtual CreateInstance overloads that mirror the three standard exception
 * constructors.
 */
namespace Elrevia.Vcl
{
using System;
using System.Runtime.InteropServices;

[Elrevia.Delphi.TUnitName("Elrevia.Vcl.FMTBcd")]
public partial class EBcdException : System.Exception {
  
  [CLSCompliant(false)]
  [ComVisible(false)]
  public partial class EBcdExceptionFactory : Elrevia.Delphi.ObjectClassType {
    static EBcdExceptionFactory(){
      ew = new EBcdException.EBcdExceptionFactory();
      // The instance stored just above is what EBcdOverflowExceptionFactory links to as its
      // FClassParent.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EBcdException).TypeHandle);
    }
    /// <summary>
    /// Sets no FClassParent, unlike EBcdOverflowExceptionFactory, because EBcdException derives
    /// directly from System.Exception.
    /// </summary>
    public EBcdExceptionFactory(){
      FInstanceTypeHandle = typeof(EBcdException).TypeHandle;
    }
    public virtual object CreateInstance() {
      object result = (object) new EBcdException();
      return result;
    }
    public virtual object CreateInstance(string message) {
      object result = (object) new EBcdException(message);
      return result;
    }
    public virtual object CreateInstance(string message, System.Exception innerException) {
      object result = (object) new EBcdException(message, innerException);
      return result;
    }
  }
}
}
