/*
 * Keeps an ordered collection of TParam items and looks them up by name without regard to case.
 * ParseSQL turns :name markers in SQL text into ? placeholders and can rebuild the collection from
 * them in order of appearance. Lookups by name go through FindParam, and ParamByName and the
 * ParamValues accessors report a missing name as a database error. AssignValues copies between two
 * collections by name, while IsEqual compares them by position.
 */
using System;
using System.Text;
using Elrevia.Delphi;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl
{
	/// <summary>The parameters of a query or stored procedure, found by name.</summary>
	public partial class TParams
	{
		/// <summary>
		/// GetOwner reports this value, and it is passed as the component for the not-found error.
		/// It may be null, as it is with the parameterless constructor.
		/// </summary>
		internal MarshalByRefObject FOwner;

		public TParams(MarshalByRefObject Owner) : base(typeof(TParam))
		{
			FOwner = Owner;
		}

		public TParams() : this((MarshalByRefObject)null)
		{
		}

		private TParams(TCollectionItem.CollectionItemClass ItemClass) : base(ItemClass)
		{
		}

		protected internal override MarshalByRefObject GetOwner()
		{
			return FOwner;
		}

		public TParam this[int Index]
		{
			get { return (TParam)GetItem(Index); }
			set { SetItem(Index, value); }
		}

		public new TParam get_Items(int Index)
		{
			return (TParam)GetItem(Index);
		}

		public TParam AddParam(TParam Value)
		{
			// Setting Collection hands the existing item over to this list instead of creating a
			// new one; the same object is returned.
			Value.Collection = this;
			return Value;
		}

		public TParam CreateParam(TFieldType FldType, string ParamName, TParamType ParamType)
		{
			// Add creates an item of the class given to the base constructor, which is TParam for
			// the public constructors.
			TParam result = (TParam)Add();
			result.Name = ParamName;
			result.DataType = FldType;
			result.ParamType = ParamType;
			return result;
		}

		public TParam FindParam(string Value)
		{
			// A linear scan in which the first match wins when names repeat; a null Value matches
			// nothing, because names are never null.
			for (int i = 0; i < Count; i++)
			{
				if (string.Equals(this[i].Name, Value, StringComparison.OrdinalIgnoreCase))
					return this[i];
			}
			return null;
		}

		public TParam ParamByName(string Value)
		{
			TParam result = FindParam(Value);
			if (result == null)
				Db.DatabaseErrorFmt(TDataSet.ResStr(DBConsts.SParameterNotFound), new object[] { Value }, FOwner as System.ComponentModel.Component);
			return result;
		}

		public TParam ByName(string Value)
		{
			return ParamByName(Value);
		}

		/// <summary>Copies the values of the parameters of Value that have a namesake here.</summary>
		public void AssignValues(TParams Value)
		{
			if (Value == null) return;
			for (int i = 0; i < Value.Count; i++)
			{
				// Parameters found here take the source's type, value and Bound; names unmatched
				// on either side are ignored.
				TParam p = FindParam(Value[i].Name);
				if (p != null)
					p.AssignValue(Value[i]);
			}
		}

		/// <summary>True when Value holds the same parameters (names, types and values) in the same order.</summary>
		public bool IsEqual(TParams Value)
		{
			if (Value == null || Value.Count != Count) return false;
			for (int i = 0; i < Count; i++)
			{
				TParam a = this[i], b = Value[i];
				// Values are compared with object.Equals, so boxed values of different types, such
				// as int 5 and long 5, count as different.
				if (!string.Equals(a.Name, b.Name, StringComparison.OrdinalIgnoreCase) || a.DataType != b.DataType ||
					a.ParamType != b.ParamType || !object.Equals(a.Value, b.Value))
					return false;
			}
			return true;
		}

		public object get_ParamValues(string ParamName)
		{
			return ParamByName(ParamName).Value;
		}

		public void set_ParamValues(string ParamName, object Value)
		{
			ParamByName(ParamName).Value = Value;
		}

		/// <summary>
		/// Replaces each :name in SQL (outside quotes; "::" stands for a colon) by "?" and, when
		/// DoCreate is true, adds a parameter for each name in order of appearance.
		/// </summary>
		public string ParseSQL(string SQL, bool DoCreate)
		{
			if (SQL == null) return "";
			// Creating clears the existing parameters first; a name repeated in the SQL then gives
			// repeated parameters.
			if (DoCreate) Clear();
			StringBuilder result = new StringBuilder(SQL.Length);
			char quote = '\0';
			int i = 0;
			while (i < SQL.Length)
			{
				char c = SQL[i];
				// Inside a quote, everything is copied until the same quote character appears
				// again; a doubled '' closes and reopens the quote, so it needs no extra case.
				if (quote != '\0')
				{
					if (c == quote) quote = '\0';
					result.Append(c);
					i++;
				}
				else if (c == '\'' || c == '"')
				{
					quote = c;
					result.Append(c);
					i++;
				}
				else if (c == ':' && i + 1 < SQL.Length && SQL[i + 1] == ':')
				{
					result.Append(':');
					i += 2;
				}
				else if (c == ':' && i + 1 < SQL.Length && (char.IsLetterOrDigit(SQL[i + 1]) || SQL[i + 1] == '_' || SQL[i + 1] == '"'))
				{
					int start = i + 1;
					string name;
					// A quoted name runs to the next double quote, or to the end of the text if
					// none follows; for example, :"my col" gives the name my col.
					if (SQL[start] == '"')
					{
						int end = SQL.IndexOf('"', start + 1);
						if (end < 0) end = SQL.Length;
						name = SQL.Substring(start + 1, end - start - 1);
						i = Math.Min(end + 1, SQL.Length);
					}
					else
					{
						int end = start;
						// Unquoted names continue over letters, digits, _, . and $. Tracing "where
						// a = :id and s = ':x'" gives "where a = ? and s = ':x'" with one
						// parameter, id.
						while (end < SQL.Length && (char.IsLetterOrDigit(SQL[end]) || SQL[end] == '_' || SQL[end] == '.' || SQL[end] == '$'))
							end++;
						name = SQL.Substring(start, end - start);
						i = end;
					}
					if (DoCreate)
						CreateParam(TFieldType.ftUnknown, name, TParamType.ptUnknown);
					result.Append('?');
				}
				else
				{
					result.Append(c);
					i++;
				}
			}
			return result.ToString();
		}

		public partial class TParamsFactory
		{
			public static TParamsFactory ft;
		}
	}
}
