using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl
{
	/// <summary>The parts of a field's origin ("database.table.field"), as DBCommon.GetFieldInfo splits it.</summary>
	[TUnitName("Elrevia.Vcl.DBCommon")]
	[StructLayout(LayoutKind.Auto)]
	public struct TFieldInfo
	{
		public string DatabaseName;
		public string TableName;
		public string OriginalFieldName;
	}
}
