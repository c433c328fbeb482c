/*
 * Scans the entries in order and returns the first match. KeysEqual compares two arrays element by
 * element with TDataSet.ValuesEqual and compares anything else directly with ValuesEqual.
 */
using System;

namespace Elrevia.Vcl
{
	public partial class TLookupList
	{
		/// <summary>The value cached for AKey (an object[] for several key fields), or null.</summary>
		public object ValueOfKey(object AKey)
		{
			for (int i = 0; i < Count; i++)
			{
				TLookupListEntry entry = (TLookupListEntry)get_Items(i);
				if (KeysEqual(entry.FKey, AKey))
				{
					return entry.FValue;
				}
			}
			return null;
		}

		internal static bool KeysEqual(object A, object B)
		{
			object[] a = A as object[];
			object[] b = B as object[];
			if (a != null && b != null)
			{
				// Arrays of different lengths never match; an array against a non-array falls
				// through to ValuesEqual on the whole objects.
				if (a.Length != b.Length)
				{
					return false;
				}
				for (int i = 0; i < a.Length; i++)
				{
					if (!TDataSet.ValuesEqual(a[i], b[i]))
					{
						return false;
					}
				}
				return true;
			}
			return TDataSet.ValuesEqual(A, B);
		}
	}
}
