/*
 * Holds the client's SQL type codes as constants; its class constructor first makes sure the core
 * System unit is initialized.
 */
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl.Units
{
	/// <summary>The IBHeader unit: the SQL type codes of the database client's descriptors (XSQLVAR.sqltype without its null bit).</summary>
	[TUnitName("Elrevia.Vcl.IBHeader")]
	public sealed class IBHeader
	{
		/// <summary>
		/// Every code is even because the low bit of sqltype is the null flag, so clear it before
		/// comparing: 449 &amp; ~1 gives 448.
		/// </summary>
		public const short SQL_VARYING = 448;
		public const short SQL_TEXT = 452;
		public const short SQL_DOUBLE = 480;
		public const short SQL_FLOAT = 482;
		public const short SQL_LONG = 496;
		public const short SQL_SHORT = 500;
		public const short SQL_TIMESTAMP = 510;
		public const short SQL_BLOB = 520;
		public const short SQL_D_FLOAT = 530;
		public const short SQL_ARRAY = 540;
		public const short SQL_QUAD = 550;
		public const short SQL_TYPE_TIME = 560;
		public const short SQL_TYPE_DATE = 570;
		public const short SQL_INT64 = 580;

		static IBHeader()
		{
			// Reading a const does not run this constructor.
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
		}
	}
}
