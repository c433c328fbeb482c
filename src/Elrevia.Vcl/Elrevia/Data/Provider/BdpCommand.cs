/*
 * Every execute call goes through Prepared, which builds a new FbCommand from the current
 * CommandText, CommandType, transaction and parameter list. Changes to any of these between runs
 * therefore take effect on the next run. Parameters reach the wire command in collection order.
 */
using System;
using System.Data;
using System.Data.Common;
using Elrevia.Data.Common;
using FirebirdSql.Data.FirebirdClient;

namespace Elrevia.Data.Provider
{
	/// <summary>
	/// An SQL command with "?" parameter markers, run through FirebirdSql.Data.FirebirdClient on its
	/// BdpConnection. Without a transaction each statement commits on its own.
	/// </summary>
	public class BdpCommand : DbCommand
	{
		private readonly BdpParameterCollection FParameters = new BdpParameterCollection();
		/// <summary>
		/// The latest wire command, disposed and replaced on each Prepared call; null before the
		/// first.
		/// </summary>
		private FbCommand FCommand;

		public string CommandOptions { get; set; }
		public string SchemaName { get; set; }
		public short ParameterCount { get; set; }

		public override string CommandText { get; set; }
		public override int CommandTimeout { get; set; }
		public override CommandType CommandType { get; set; } = CommandType.Text;
		public override bool DesignTimeVisible { get; set; }
		public override UpdateRowSource UpdatedRowSource { get; set; }

		public new BdpConnection Connection
		{
			get { return (BdpConnection)DbConnection; }
			set { DbConnection = value; }
		}

		public new BdpParameterCollection Parameters
		{
			get { return FParameters; }
		}

		protected override DbConnection DbConnection { get; set; }
		protected override DbParameterCollection DbParameterCollection { get { return FParameters; } }
		protected override DbTransaction DbTransaction { get; set; }

		public override int ExecuteNonQuery()
		{
			return Prepared().ExecuteNonQuery();
		}

		public override object ExecuteScalar()
		{
			return Prepared().ExecuteScalar();
		}

		protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
		{
			return Prepared().ExecuteReader(behavior);
		}

		public override void Prepare()
		{
			// Prepare builds its own wire command, which the next execute disposes when it builds
			// another.
			Prepared().Prepare();
		}

		public override void Cancel()
		{
			// Before any run there is no wire command, so nothing is cancelled.
			if (FCommand != null) {
				FCommand.Cancel();
			}
		}

		protected override DbParameter CreateDbParameter()
		{
			// Starts as an input, nullable parameter of Unknown type reading the Current row
			// version, so no DbType is forced on the wire.
			return new BdpParameter(null, BdpType.Unknown, BdpType.Unknown, 0, ParameterDirection.Input, true, 0, 0, 0, null, DataRowVersion.Current, null);
		}

		/// <summary>
		/// The wire command for the current text and parameter values; the previous one (whose reader
		/// has been read by now) is released.
		/// </summary>
		private FbCommand Prepared()
		{
			if (Connection == null || Connection.State != ConnectionState.Open) {
				throw new InvalidOperationException("BdpCommand needs an open connection");
			}
			if (FCommand != null) {
				FCommand.Dispose();
			}
			// DbTransaction must be null or an FbTransaction, as BdpConnection.BeginDbTransaction
			// returns.
			FCommand = new FbCommand(CommandText, Connection.FbConnection, (FbTransaction)DbTransaction);
			FCommand.CommandType = CommandType;
			foreach (BdpParameter parameter in FParameters) {
				// A null Value becomes DBNull so that it is sent as SQL NULL.
				FbParameter fbParameter = FCommand.Parameters.Add(parameter.ParameterName, parameter.Value ?? DBNull.Value);
				fbParameter.Direction = parameter.Direction;
				// With Unknown type the wire client infers the type from the value; String and
				// Double map through BdpParameter.DbType.
				if (parameter.BdpType != BdpType.Unknown) {
					fbParameter.DbType = parameter.DbType;
				}
			}
			return FCommand;
		}
	}
}
