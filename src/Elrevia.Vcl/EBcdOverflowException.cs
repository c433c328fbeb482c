/*
 * Factory object for EBcdOverflowException, derived from EBcdExceptionFactory so the factory
 * hierarchy tracks the exception hierarchy. Its CreateInstance overloads return the overflow type
 * with the same three argument shapes as the base factory.
 */
namespace Elrevia.Vcl
{
using System;
using System.Runtime.InteropServices;

[Elrevia.Delphi.TUnitName("Elrevia.Vcl.FMTBcd")]
public partial class EBcdOverflowException : EBcdException {
  
  [ComVisible(false)]
  [CLSCompliant(false)]
  public partial class EBcdOverflowExceptionFactory : EBcdException.EBcdExceptionFactory {
    static EBcdOverflowExceptionFactory(){
      ex = new EBcdOverflowException.EBcdOverflowExceptionFactory();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EBcdOverflowException).TypeHandle);
    }
    public EBcdOverflowExceptionFactory(){
      FInstanceTypeHandle = typeof(EBcdOverflowException).TypeHandle;
      // Links this factory to the base exception factory's shared instance, mirroring
      // EBcdOverflowException deriving from EBcdException.
      FClassParent = EBcdExceptionFactory.ew;
    }
    public virtual object CreateInstance() {
      object result = (object) new EBcdOverflowException();
      return result;
    }
    public virtual object CreateInstance(string message) {
      object result = (object) new EBcdOverflowException(message);
      return result;
    }
    public virtual object CreateInstance(string message, System.Exception innerException) {
      object result = (object) new EBcdOverflowException(message, innerException);
      return result;
    }
  }
}
}
