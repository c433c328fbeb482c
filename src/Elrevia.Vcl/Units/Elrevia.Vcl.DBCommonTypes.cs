/*
 * Runs the System unit's class constructor and then the empty InitializeTypes when DBCommonTypes
 * is first initialized.
 */
using Elrevia.Delphi.Units;
using Elrevia.Vcl.Units;
using Elrevia.Delphi;
namespace Elrevia.Vcl.Units {
public sealed class DBCommonTypes {
static DBCommonTypes() {
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DBCommonTypes).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
InitializeTypes();
}
/// <summary>
/// Holds one private static field for each listed type, each field named after its own type, such
/// as TKeyIndex.
/// </summary>
private static class TypeHandles {
private static TLoginEvent TLoginEvent;
private static FLDVchk FLDVchk;
private static FLDRights FLDRights;
private static CBType CBType;
private static CBRType CBRType;
private static TKeyIndex TKeyIndex;
}
public static void InitializeTypes() {
}
}
}
