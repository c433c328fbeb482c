using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;

namespace Elrevia.Data.Provider
{
	/// <summary>
	/// Fills a DataSet through SelectCommand and sends its added, changed and deleted rows through
	/// Insert/Update/DeleteCommand, whose parameters take their values from their source columns in
	/// their row versions (DbDataAdapter does the row work, the Bdp commands the wire work).
	/// </summary>
	public class BdpDataAdapter : DbDataAdapter, ISupportInitialize
	{
		/// <summary>
		/// Live data in the form designer; at run time the form fills the data set itself.
		/// </summary>
		public bool Active { get; set; }

		/// <summary>
		/// The data set and table the designer shows the live data in.
		/// </summary>
		public DataSet DataSet { get; set; }
		public DataTable DataTable { get; set; }
		public int StartRecord { get; set; }

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}
}
