/*
 * Class-reference object for TDBByteBuffer. One shared instance records the buffer's type handle.
 * Its virtual CreateInstance overloads match the three constructors: empty, from a byte array, or
 * with a starting capacity.
 */
namespace DBByteBuffer
{
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[Elrevia.Delphi.TUnitName("DBByteBuffer")]
public partial class TDBByteBuffer : System.IDisposable {
  
  [ComVisible(false)]
  [CLSCompliant(false)]
  public partial class ByteBufferClassRef : Elrevia.Delphi.ObjectClassType {
    public static ByteBufferClassRef et;
    static ByteBufferClassRef(){
      et = new TDBByteBuffer.ByteBufferClassRef();
      // The shared instance is created before TDBByteBuffer's static constructor is forced to run,
      // so et is already set when that constructor executes.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBByteBuffer).TypeHandle);
    }
    public ByteBufferClassRef(){
      FInstanceTypeHandle = typeof(TDBByteBuffer).TypeHandle;
    }
    public virtual object CreateInstance() {
      object result = (object) new TDBByteBuffer();
      return result;
    }
    public virtual object CreateInstance(byte[] Buffer) {
      object result = (object) new TDBByteBuffer(Buffer);
      return result;
    }
    public virtual object CreateInstance(int Capacity) {
      object result = (object) new TDBByteBuffer(Capacity);
      return result;
    }
  }
}
}
