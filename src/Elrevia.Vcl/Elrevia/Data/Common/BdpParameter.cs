using System;
using System.Data;
using System.Data.Common;

namespace Elrevia.Data.Common
{
	/// <summary>
	/// A command parameter; the adapter fills its Value from SourceColumn in SourceVersion of the row
	/// it sends. Parameters are matched to the command's "?" markers by position.
	/// </summary>
	public class BdpParameter : DbParameter
	{
		private BdpType FBdpType;

		public BdpParameter(string parameterName, BdpType bdpType, BdpType bdpSubType, int maxPrecision,
			ParameterDirection direction, bool isNullable, byte precision, byte scale, int size,
			string sourceColumn, DataRowVersion sourceVersion, object value)
		{
			// The subtype and maximum precision describe the server column only; the wire client
			// takes them from the prepared statement.
			ParameterName = parameterName;
			BdpType = bdpType;
			Direction = direction;
			IsNullable = isNullable;
			Precision = precision;
			Scale = scale;
			Size = size;
			SourceColumn = sourceColumn;
			SourceVersion = sourceVersion;
			Value = value;
		}

		public BdpType BdpType
		{
			get { return FBdpType; }
			set { FBdpType = value; }
		}

		public override DbType DbType
		{
			get {
				switch (FBdpType) {
					case BdpType.String: return DbType.String;
					case BdpType.Double: return DbType.Double;
					default: return DbType.Object;
				}
			}
			set { FBdpType = value == DbType.Double ? BdpType.Double : value == DbType.String ? BdpType.String : BdpType.Unknown; }
		}

		public override ParameterDirection Direction { get; set; }
		public override bool IsNullable { get; set; }
		public override string ParameterName { get; set; }
		public override int Size { get; set; }
		public override string SourceColumn { get; set; }
		public override bool SourceColumnNullMapping { get; set; }
		public override DataRowVersion SourceVersion { get; set; }
		public override object Value { get; set; }

		public override void ResetDbType()
		{
			FBdpType = BdpType.Unknown;
		}
	}
}
