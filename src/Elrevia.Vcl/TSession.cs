using System;
using System.Collections.Generic;
using System.ComponentModel;
using Elrevia.Delphi;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl
{
	/// <summary>
	/// A BDE session: the TDatabase components of the program, found by their DatabaseName; a
	/// dataset naming an alias that no TDatabase carries gets a temporary database for it.
	/// </summary>
	[TUnitName("Elrevia.Vcl.DBTables")]
	public class TSession : Component
	{
		internal readonly List<TDatabase> FDatabases = new List<TDatabase>();

		public TSession(Component AOwner)
		{
			TComponentHelper.Create(this, AOwner);
		}

		public int DatabaseCount
		{
			get { return FDatabases.Count; }
		}

		public TDatabase FindDatabase(string DatabaseName)
		{
			foreach (TDatabase db in FDatabases)
			{
				if (string.Equals(db.DatabaseName, DatabaseName, StringComparison.OrdinalIgnoreCase))
				{
					return db;
				}
			}
			return null;
		}

		/// <summary>The connected database named DatabaseName (a TDatabase's name or an alias).</summary>
		public TDatabase OpenDatabase(string DatabaseName)
		{
			TDatabase db = FindDatabase(DatabaseName);
			if (db == null)
			{
				db = new TDatabase(null);
				db.DatabaseName = DatabaseName;
				db.AliasName = DatabaseName;
				db.FTemporary = true;
			}
			db.Open();
			return db;
		}
	}
}
