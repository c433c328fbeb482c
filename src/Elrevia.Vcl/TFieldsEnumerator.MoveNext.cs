/*
 * Enumerates a TFields by position. FIndex starts before the first field, so MoveNext must run
 * before Current, which reads the live list.
 */
using System;

namespace Elrevia.Vcl
{
	/// <summary>Walks the fields of a TFields in order.</summary>
	public partial class TFieldsEnumerator
	{
		internal TFields FFields;
		internal int FIndex = -1;

		public TFieldsEnumerator(TFields AFields)
		{
			FFields = AFields;
		}

		public TField Current
		{
			get { return FFields[FIndex]; }
		}

		public bool MoveNext()
		{
			FIndex++;
			return FIndex < FFields.Count;
		}

		public partial class TFieldsEnumeratorFactory
		{
			public static TFieldsEnumeratorFactory fb;
		}
	}
}
