/*
 * Publishes TCustomClientDataSet's master source, parameters, fetch, command, index, aggregate,
 * read-only, storage and string-trim settings and its reconcile-error and before-apply-updates
 * events, each forwarding to the base member.
 */
using System.ComponentModel;
using Elrevia.Delphi;

namespace Elrevia.Vcl
{
	/// <summary>
	/// The client dataset programs place on their forms and data modules (DBClient.TClientDataSet):
	/// TCustomClientDataSet with its protected properties made public.
	/// </summary>
	[TUnitName("Elrevia.Vcl.DBClient")]
	public class TClientDataSet : TCustomClientDataSet
	{
		public TClientDataSet(Component AOwner) : base(AOwner)
		{
		}

		/// <summary>
		/// Each getter and setter forwards to the hidden base member, so whatever the base setter
		/// does still happens.
		/// </summary>
		public new TDataSource MasterSource { get { return base.MasterSource; } set { base.MasterSource = value; } }
		public new TParams Params { get { return base.Params; } set { base.Params = value; } }
		public new bool FetchOnDemand { get { return base.FetchOnDemand; } set { base.FetchOnDemand = value; } }
		public new string CommandText { get { return base.CommandText; } set { base.CommandText = value; } }
		public new TIndexDefs IndexDefs { get { return base.IndexDefs; } set { base.IndexDefs = value; } }
		public new TAggregates Aggregates { get { return base.Aggregates; } set { base.Aggregates = value; } }
		public new bool AggregatesActive { get { return base.AggregatesActive; } set { base.AggregatesActive = value; } }
		public new bool ReadOnly { get { return base.ReadOnly; } set { base.ReadOnly = value; } }
		public new bool StoreDefs { get { return base.StoreDefs; } set { base.StoreDefs = value; } }
		public new bool DisableStringTrim { get { return base.DisableStringTrim; } set { base.DisableStringTrim = value; } }

		/// <summary>
		/// The accessors add and remove handlers on the base event, so a handler attached through
		/// this class is the same one the base invokes.
		/// </summary>
		public new event TReconcileErrorEvent OnReconcileError
		{
			add { base.OnReconcileError += value; }
			remove { base.OnReconcileError -= value; }
		}

		public new event TRemoteEvent BeforeApplyUpdates
		{
			add { base.BeforeApplyUpdates += value; }
			remove { base.BeforeApplyUpdates -= value; }
		}
	}
}
