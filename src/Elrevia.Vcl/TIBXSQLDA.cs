using System;
using System.Collections.Generic;
using Elrevia.Delphi;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl
{
	/// <summary>The parameters of a TIBSQL statement, in the order their names first appear in the SQL.</summary>
	[TUnitName("Elrevia.Vcl.IBSQL")]
	public class TIBXSQLDA
	{
		internal List<TIBXSQLVAR> FVars = new List<TIBXSQLVAR>();

		public int Count { get { return FVars.Count; } }

		public TIBXSQLVAR this[int Idx] { get { return FVars[Idx]; } }

		/// <summary>The parameter of that name (case-insensitive); an unknown name raises ibxeFieldNotFound.</summary>
		public TIBXSQLVAR ByName(string Idx)
		{
			foreach (TIBXSQLVAR v in FVars)
			{
				if (string.Equals(v.Name, Idx, StringComparison.OrdinalIgnoreCase))
				{
					return v;
				}
			}
			IB.IBError(TIBClientError.ibxeFieldNotFound, new object[] { Idx });
			return null;
		}

		internal TIBXSQLVAR Find(string Name)
		{
			return FVars.Find(v => string.Equals(v.Name, Name, StringComparison.OrdinalIgnoreCase));
		}
	}
}
