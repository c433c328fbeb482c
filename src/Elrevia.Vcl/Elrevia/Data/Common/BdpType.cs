using System;

namespace Elrevia.Data.Common
{
	/// <summary>
	/// The data types a Bdp parameter is declared with.
	/// </summary>
	public enum BdpType
	{
		Unknown,
		String,
		Double
	}
}
