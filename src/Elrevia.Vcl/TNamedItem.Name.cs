/*
 * Gives a collection item a name that doubles as its display name, and rejects a new name that the
 * owning TDefCollection already finds through IndexOf.
 */
using System;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl
{
	/// <summary>A collection item with a name, unique in its TDefCollection.</summary>
	public partial class TNamedItem
	{
		internal string FName = "";

		public TNamedItem(TCollection Collection) : base(Collection)
		{
		}

		static TNamedItem()
		{
			// Runs the Db unit's static constructor before this type is used.
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Db).TypeHandle);
		}

		protected internal override string GetDisplayName()
		{
			return FName;
		}

		protected internal override void SetDisplayName(string Value)
		{
			// Renaming to the same name in another letter case skips the lookup, so "Id" to "ID"
			// is not reported as a duplicate of itself.
			if (!string.Equals(Value, FName, StringComparison.OrdinalIgnoreCase) && Collection is TDefCollection && ((TDefCollection)Collection).IndexOf(Value) >= 0)
			{
				Elrevia.Vcl.Units.Db.DatabaseErrorFmt(TDataSet.ResStr(Elrevia.Vcl.Units.DBConsts.SDuplicateName), new object[] { Value, ((TDefCollection)Collection).GetType().Name }, null);
			}
			// A null Value is stored as an empty name.
			FName = Value ?? "";
			base.SetDisplayName(Value);
		}

		public string Name
		{
			get { return FName; }
			set { SetDisplayName(value); }
		}

		public partial class TNamedItemFactory
		{
			public static TNamedItemFactory fe;
		}
	}
}
