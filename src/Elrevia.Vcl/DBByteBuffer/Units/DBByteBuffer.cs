/*
 * Forces the System and SysUtils units' class constructors to run, then calls the empty
 * InitializeBuffer, when DBByteBuffer is first initialized; the nested holder only declares a
 * private static TDBByteBuffer field.
 */
using Elrevia.Delphi.Units;
using Elrevia.Vcl.Units;
using Elrevia.Delphi;
namespace DBByteBuffer.Units {
public sealed class DBByteBuffer {
static DBByteBuffer() {
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DBByteBuffer).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.SysUtils).TypeHandle);
InitializeBuffer();
}
private static class BufferHolder {
private static TDBByteBuffer TDBByteBuffer;
}
public static void InitializeBuffer() {
}
}
}
