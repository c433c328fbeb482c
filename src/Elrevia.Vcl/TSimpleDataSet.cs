using System.ComponentModel;
using Elrevia.Delphi;

namespace Elrevia.Vcl
{
	/// <summary>
	/// A client dataset fed by its own dbExpress dataset (DataSet, whose CommandText the form file
	/// sets as DataSet.CommandText) through its own provider, on Connection.
	/// </summary>
	[TUnitName("Elrevia.Vcl.SimpleDS")]
	public class TSimpleDataSet : TCustomClientDataSet
	{
		internal TSQLConnection FConnection;
		internal TSQLDataSet FDataSet;
		internal TDataSetProvider FProvider;

		static TSimpleDataSet()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.SimpleDS).TypeHandle);
		}

		public TSimpleDataSet(Component AOwner) : base(AOwner)
		{
			FDataSet = new TSQLDataSet(this);
			FProvider = new TDataSetProvider(this);
			FProvider.DataSet = FDataSet;
		}

		public TSQLConnection Connection
		{
			get { return FConnection; }
			set
			{
				CheckInactive();
				FConnection = value;
			}
		}

		public TSQLDataSet DataSet
		{
			get { return FDataSet; }
		}

		/// <summary>Each open asks the provider anew (closing lets go of it), on the connection set now.</summary>
		protected internal override void OpenCursor(bool InfoQuery)
		{
			FDataSet.SQLConnection = FConnection;
			SetProvider(FProvider);
			base.OpenCursor(InfoQuery);
		}
	}
}
