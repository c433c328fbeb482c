/*
 * Connects data links such as grids, controls and detail datasets to one dataset and passes that
 * dataset's events on to them. DataEvent is the single entry point. It works out the source's own
 * State from the dataset and the Enabled flag, drops events that change nothing, sends the rest to
 * the links through NotifyLinkTypes, and then raises the matching handler. AddDataLink and
 * RemoveDataLink keep FDataLinks and each link's FDataSource in step, and make the dataset recount
 * its buffers.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl
{
	[TUnitName("Elrevia.Vcl.Db")]
	public delegate void TDataChangeEvent(object Sender, TField Field);

	/// <summary>Connects data links (grids, controls, detail datasets) to a dataset and passes its events on.</summary>
	[TUnitName("Elrevia.Vcl.Db")]
	public class TDataSource : Component, IDisposable
	{
		internal TDataSet FDataSet;
		/// <summary>
		/// Each entry is a TDataLink; the list is walked from its end in NotifyLinkTypes and
		/// Dispose.
		/// </summary>
		internal TList FDataLinks = new TList();
		internal bool FEnabled = true;
		internal bool FAutoEdit = true;
		internal TDataSetState FState;
		internal TNotifyEvent FOnStateChange;
		internal TDataChangeEvent FOnDataChange;
		internal TNotifyEvent FOnUpdateData;
		protected internal bool Disposed_;

		static TDataSource()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Db).TypeHandle);
		}

		public TDataSource(Component AOwner)
		{
			// A null owner leaves the source unowned; its lifetime is then up to the caller.
			if (AOwner != null)
			{
				TComponentHelper.InsertComponent(AOwner, this);
			}
		}

		public TDataSource() : this(null)
		{
		}

		public new virtual void Dispose()
		{
			if (!Disposed_)
			{
				Disposed_ = true;
				// Cleared before the dataset is detached, so a state change raised while detaching
				// reaches no handler.
				FOnStateChange = null;
				SetDataSet(null);
				// The loop runs until the list is empty, so clearing each link's DataSource must
				// take that link out of FDataLinks.
				while (FDataLinks.Count > 0)
				{
					((TDataLink)FDataLinks.Last()).DataSource = null;
				}
				base.Dispose();
			}
		}

		public void Free()
		{
			Dispose();
		}

		internal void SetDataSet(TDataSet ADataSet)
		{
			// Refuses a dataset that already depends on this source, since linking it would make a
			// loop.
			if (ADataSet != null && ADataSet.IsLinkedTo(this))
			{
				Db.DatabaseError(TDataSet.ResStr(DBConsts.SCircularDataLink), this);
			}
			if (FDataSet != null)
			{
				FDataSet.RemoveDataSource(this);
			}
			if (ADataSet != null)
			{
				ADataSet.AddDataSource(this);
			}
		}

		public TDataSet DataSet
		{
			get { return FDataSet; }
			set { SetDataSet(value); }
		}

		public bool Enabled
		{
			get { return FEnabled; }
			set
			{
				// The state is worked out again from the dataset (inactive while off) and passed on when it changes.
				FEnabled = value;
				DataEvent(TDataEvent.deUpdateState, 0);
			}
		}

		public bool AutoEdit
		{
			get { return FAutoEdit; }
			set { FAutoEdit = value; }
		}

		public TDataSetState State
		{
			get { return FState; }
		}

		public TNotifyEvent OnStateChange { get { return FOnStateChange; } set { FOnStateChange = value; } }
		public TDataChangeEvent OnDataChange { get { return FOnDataChange; } set { FOnDataChange = value; } }
		public TNotifyEvent OnUpdateData { get { return FOnUpdateData; } set { FOnUpdateData = value; } }

		internal void AddDataLink(TDataLink DataLink)
		{
			FDataLinks.Add(DataLink);
			// The link's source is set before UpdateState so the link sees this source when it
			// recomputes its state.
			DataLink.FDataSource = this;
			if (FDataSet != null)
			{
				FDataSet.UpdateBufferCount();
			}
			DataLink.UpdateState();
		}

		internal void RemoveDataLink(TDataLink DataLink)
		{
			// Cleared before UpdateState so the link recomputes its state as unattached; the
			// dataset then recounts buffers without it.
			DataLink.FDataSource = null;
			FDataLinks.Remove(DataLink);
			DataLink.UpdateState();
			if (FDataSet != null)
			{
				FDataSet.UpdateBufferCount();
			}
		}

		/// <summary>Puts the dataset in edit mode when AutoEdit allows it.</summary>
		public void Edit()
		{
			// FState is written only in DataEvent, and it leaves dsInactive only when a dataset is
			// set and Enabled is true, so dsBrowse implies FDataSet is not null.
			if (FAutoEdit && State == TDataSetState.dsBrowse)
			{
				FDataSet.Edit();
			}
		}

		/// <summary>
		/// Walks master-detail chains: from each source's dataset it moves to that dataset's own
		/// data source. For example, with S1 on D1 and D1 fed by S2 on D2, S1.IsLinkedTo(D2) is
		/// true; the walk stops at a dataset with no source.
		/// </summary>
		public bool IsLinkedTo(TDataSet DataSet)
		{
			TDataSource source = this;
			while (source != null && source.DataSet != null)
			{
				if (source.DataSet == DataSet)
				{
					return true;
				}
				source = source.DataSet.GetDataSource();
			}
			return false;
		}

		internal void NotifyLinkTypes(TDataEvent Event, object Info)
		{
			// Going from the end lets a link leave the list during its own event without a later
			// link being skipped.
			for (int i = FDataLinks.Count - 1; i >= 0; i--)
			{
				TDataLink link = (TDataLink)FDataLinks[i];
				if (link.FBufferCount > 1)
				{
					link.DataEvent(Event, Info);
				}
			}
			for (int i = FDataLinks.Count - 1; i >= 0; i--)
			{
				TDataLink link = (TDataLink)FDataLinks[i];
				if (link.FBufferCount <= 1)
				{
					link.DataEvent(Event, Info);
				}
			}
		}

		/// <summary>Passes a dataset event to the links (grids first), then to OnStateChange/OnDataChange/OnUpdateData.</summary>
		internal void DataEvent(TDataEvent Event, object Info)
		{
			// The new state is dsInactive without a dataset or while disabled; an unchanged state
			// ends the event here, so no link or handler hears it.
			if (Event == TDataEvent.deUpdateState)
			{
				TDataSetState state = FDataSet != null && FEnabled ? FDataSet.State : TDataSetState.dsInactive;
				if (state == FState)
				{
					return;
				}
				FState = state;
			}
			else if (Event == TDataEvent.deDisabledStateChange)
			{
				// Info carries a flag; zero forces dsInactive. A real change is then passed on as
				// deUpdateState, so links and OnStateChange see an ordinary state change.
				TDataSetState state = FDataSet != null && FEnabled && Convert.ToInt32(Info) != 0 ? FDataSet.State : TDataSetState.dsInactive;
				if (state == FState)
				{
					return;
				}
				FState = state;
				Event = TDataEvent.deUpdateState;
			}
			// While inactive, only state changes get through; data events are dropped.
			if (FState != TDataSetState.dsInactive || Event == TDataEvent.deUpdateState)
			{
				NotifyLinkTypes(Event, Info);
				switch (Event)
				{
					case TDataEvent.deFieldChange:
						if (FOnDataChange != null)
						{
							FOnDataChange(this, (TField)Info);
						}
						break;
					case TDataEvent.deRecordChange:
					case TDataEvent.deDataSetChange:
					case TDataEvent.deDataSetScroll:
					case TDataEvent.deLayoutChange:
						if (FOnDataChange != null)
						{
							FOnDataChange(this, null);
						}
						break;
					case TDataEvent.deUpdateRecord:
						if (FOnUpdateData != null)
						{
							FOnUpdateData(this);
						}
						break;
					case TDataEvent.deUpdateState:
						if (FOnStateChange != null)
						{
							FOnStateChange(this);
						}
						break;
				}
			}
		}
	}
}
