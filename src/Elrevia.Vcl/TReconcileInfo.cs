using Elrevia.Delphi;

namespace Elrevia.Vcl
{
	/// <summary>What a deReconcileError data event carries: the dataset, the kind of update, the error and the action chosen so far.</summary>
	[TUnitName("Elrevia.Vcl.DBClient")]
	public class TReconcileInfo
	{
		public TDataSet DataSet;
		public TUpdateKind UpdateKind;
		public EReconcileError ReconcileError;
		public TReconcileAction ActionRef;
	}
}
