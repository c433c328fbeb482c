using System;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl
{
	/// <summary>
	/// What the packet writer keeps about one column: the field (or, for a detail dataset, none),
	/// its number and size, its 1-based place among its siblings and the infos of its children.
	/// </summary>
	[TUnitName("Elrevia.Vcl.Provider")]
	[StructLayout(LayoutKind.Auto)]
	public struct TPutFieldInfo
	{
		public int FieldNo;
		public TField Field;
		public TDataSet DataSet;
		public int Size;
		public bool IsDetail;
		public bool Opened;
		public int LocalFieldIndex;
		public Array FieldInfos;
	}
}
