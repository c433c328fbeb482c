/*
 * Factory object for EBcdDivByZero, a DivideByZeroException subtype. Its virtual CreateInstance
 * overloads mirror the parameterless, message, and message-plus-inner-exception constructors, so
 * the exception can be built through its class reference.
 */
namespace Elrevia.Vcl
{
using System;
using System.Runtime.InteropServices;

[Elrevia.Delphi.TUnitName("Elrevia.Vcl.FMTBcd")]
public partial class EBcdDivByZero : System.DivideByZeroException {
  
  [CLSCompliant(false)]
  [ComVisible(false)]
  public partial class EBcdDivByZeroFactory : Elrevia.Delphi.ObjectClassType {
    static EBcdDivByZeroFactory(){
      ev = new EBcdDivByZero.EBcdDivByZeroFactory();
      // This runs after the factory instance is stored, so EBcdDivByZero's static initialisation
      // finds it already in place.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EBcdDivByZero).TypeHandle);
    }
    public EBcdDivByZeroFactory(){
      FInstanceTypeHandle = typeof(EBcdDivByZero).TypeHandle;
    }
    public virtual object CreateInstance() {
      object result = (object) new EBcdDivByZero();
      return result;
    }
    public virtual object CreateInstance(string message) {
      object result = (object) new EBcdDivByZero(message);
      return result;
    }
    public virtual object CreateInstance(string message, System.Exception innerException) {
      object result = (object) new EBcdDivByZero(message, innerException);
      return result;
    }
  }
}
}
