using System.ComponentModel;
using Elrevia.Delphi;

namespace Elrevia.Vcl
{
	/// <summary>
	/// An ADO table on Connection: the table work (TableName, IndexFieldNames, MasterSource and
	/// MasterFields, posting back) is TTable's, on the connection given here.
	/// </summary>
	[TUnitName("Elrevia.Vcl.ADODB")]
	public class TADOTable : TTable
	{
		public TADOTable(Component AOwner) : base(AOwner)
		{
		}

		public TADOConnection Connection
		{
			get { return FDatabase as TADOConnection; }
			set
			{
				CheckInactive();
				FDatabase = value;
			}
		}
	}
}
