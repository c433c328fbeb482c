/*
 * Adds the settings and handlers that a published IBX dataset exposes. The option properties only
 * store their fields. LiveMode is worked out on every read from which of the insert, modify,
 * delete and refresh statements hold lines. The six database and transaction events keep their
 * handlers in fields, with add, remove and a get_/set_ pair for each. The standard dataset events
 * are reached through get_/set_ pairs that read and assign the inherited members.
 */
using System;
using Elrevia.Delphi;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl
{
	/// <summary>
	/// The members TIBDataSet publishes: the dataset events by their accessor methods, the IBX
	/// events of database and transaction, and the IBX options it keeps.
	/// </summary>
	public partial class TIBCustomDataSet
	{
		/// <summary>
		/// BufferChunks reports 1000 until it is set.
		/// </summary>
		internal int FBufferChunks = 1000;
		internal bool FCachedUpdates;
		internal bool FUniDirectional;
		internal TIBGeneratorField FGeneratorField;
		/// <summary>
		/// UpdateObject is held as a plain reference: assigning one neither frees a previous object
		/// nor links the new one back to this dataset.
		/// </summary>
		internal TIBDataSetUpdateObject FUpdateObject;
		/// <summary>
		/// These fields back the six events below; each is a multicast delegate that stays null
		/// until a handler is added or set.
		/// </summary>
		internal TNotifyEvent FBeforeDatabaseDisconnect;
		internal TNotifyEvent FAfterDatabaseDisconnect;
		internal TNotifyEvent FDatabaseFree;
		internal TNotifyEvent FBeforeTransactionEnd;
		internal TNotifyEvent FAfterTransactionEnd;
		internal TNotifyEvent FTransactionFree;

		/// <summary>
		/// These five properties store and return their fields with no check or side effect, so a
		/// negative BufferChunks or a null UpdateObject is kept as given.
		/// </summary>
		protected internal int BufferChunks { get { return FBufferChunks; } set { FBufferChunks = value; } }
		protected internal bool CachedUpdates { get { return FCachedUpdates; } set { FCachedUpdates = value; } }
		protected internal bool UniDirectional { get { return FUniDirectional; } set { FUniDirectional = value; } }
		protected internal TIBGeneratorField GeneratorField { get { return FGeneratorField; } set { FGeneratorField = value; } }
		protected internal TIBDataSetUpdateObject UpdateObject { get { return FUpdateObject; } set { FUpdateObject = value; } }

		/// <summary>What the dataset can change: inserting, modifying and deleting where their statements are given.</summary>
		protected internal TLiveModes LiveMode
		{
			// Computed fresh on each read, so editing one of the statement lists changes LiveMode
			// at once, with no flag to refresh.
			get
			{
				// Starts from no modes: with only InsertSQL and ModifySQL holding lines, the
				// result is lmInsert | lmModify. A list with any line counts, even if the line is
				// blank.
				TLiveModes modes = 0;
				if (FInsertSQL.Count > 0) modes |= TLiveModes.lmInsert;
				if (FModifySQL.Count > 0) modes |= TLiveModes.lmModify;
				if (FDeleteSQL.Count > 0) modes |= TLiveModes.lmDelete;
				// lmRefresh joins the set on RefreshSQL alone, whatever the other three lists
				// hold.
				if (FRefreshSQL.Count > 0) modes |= TLiveModes.lmRefresh;
				return modes;
			}
		}

		/// <summary>FirebirdClient keeps the statement handle to itself; none is handed out.</summary>
		protected internal IntPtr SelectStmtHandle { get { return IntPtr.Zero; } }

		/// <summary>
		/// Add and remove combine or take away a single handler, while set_ replaces all handlers
		/// at once with Value; a set_ after an add therefore discards the added handler.
		/// </summary>
		protected internal event TNotifyEvent BeforeDatabaseDisconnect { add { FBeforeDatabaseDisconnect += value; } remove { FBeforeDatabaseDisconnect -= value; } }
		/// <summary>
		/// get_ returns the combined delegate, or null when no handler is attached.
		/// </summary>
		protected internal TNotifyEvent get_BeforeDatabaseDisconnect() { return FBeforeDatabaseDisconnect; }
		protected internal void set_BeforeDatabaseDisconnect(TNotifyEvent Value) { FBeforeDatabaseDisconnect = Value; }
		protected internal event TNotifyEvent AfterDatabaseDisconnect { add { FAfterDatabaseDisconnect += value; } remove { FAfterDatabaseDisconnect -= value; } }
		protected internal TNotifyEvent get_AfterDatabaseDisconnect() { return FAfterDatabaseDisconnect; }
		protected internal void set_AfterDatabaseDisconnect(TNotifyEvent Value) { FAfterDatabaseDisconnect = Value; }
		/// <summary>
		/// Each of the six events keeps its handler in its own field, so clearing one leaves the
		/// others in place.
		/// </summary>
		protected internal event TNotifyEvent DatabaseFree { add { FDatabaseFree += value; } remove { FDatabaseFree -= value; } }
		protected internal TNotifyEvent get_DatabaseFree() { return FDatabaseFree; }
		protected internal void set_DatabaseFree(TNotifyEvent Value) { FDatabaseFree = Value; }
		protected internal event TNotifyEvent BeforeTransactionEnd { add { FBeforeTransactionEnd += value; } remove { FBeforeTransactionEnd -= value; } }
		protected internal TNotifyEvent get_BeforeTransactionEnd() { return FBeforeTransactionEnd; }
		protected internal void set_BeforeTransactionEnd(TNotifyEvent Value) { FBeforeTransactionEnd = Value; }
		protected internal event TNotifyEvent AfterTransactionEnd { add { FAfterTransactionEnd += value; } remove { FAfterTransactionEnd -= value; } }
		protected internal TNotifyEvent get_AfterTransactionEnd() { return FAfterTransactionEnd; }
		protected internal void set_AfterTransactionEnd(TNotifyEvent Value) { FAfterTransactionEnd = Value; }
		protected internal event TNotifyEvent TransactionFree { add { FTransactionFree += value; } remove { FTransactionFree -= value; } }
		protected internal TNotifyEvent get_TransactionFree() { return FTransactionFree; }
		protected internal void set_TransactionFree(TNotifyEvent Value) { FTransactionFree = Value; }

		/// <summary>
		/// The get_/set_ pairs from here on read and assign the inherited dataset events directly.
		/// set_ replaces any handler already assigned, and passing null clears it; the pairs add no
		/// behaviour of their own.
		/// </summary>
		protected internal TDataSetNotifyEvent get_AfterCancel() { return AfterCancel; }
		protected internal void set_AfterCancel(TDataSetNotifyEvent Value) { AfterCancel = Value; }
		protected internal TDataSetNotifyEvent get_AfterClose() { return AfterClose; }
		protected internal void set_AfterClose(TDataSetNotifyEvent Value) { AfterClose = Value; }
		protected internal TDataSetNotifyEvent get_AfterDelete() { return AfterDelete; }
		protected internal void set_AfterDelete(TDataSetNotifyEvent Value) { AfterDelete = Value; }
		protected internal TDataSetNotifyEvent get_AfterEdit() { return AfterEdit; }
		protected internal void set_AfterEdit(TDataSetNotifyEvent Value) { AfterEdit = Value; }
		protected internal TDataSetNotifyEvent get_AfterInsert() { return AfterInsert; }
		protected internal void set_AfterInsert(TDataSetNotifyEvent Value) { AfterInsert = Value; }
		protected internal TDataSetNotifyEvent get_AfterOpen() { return AfterOpen; }
		protected internal void set_AfterOpen(TDataSetNotifyEvent Value) { AfterOpen = Value; }
		protected internal TDataSetNotifyEvent get_AfterPost() { return AfterPost; }
		protected internal void set_AfterPost(TDataSetNotifyEvent Value) { AfterPost = Value; }
		protected internal TDataSetNotifyEvent get_AfterScroll() { return AfterScroll; }
		protected internal void set_AfterScroll(TDataSetNotifyEvent Value) { AfterScroll = Value; }
		protected internal TDataSetNotifyEvent get_BeforeCancel() { return BeforeCancel; }
		protected internal void set_BeforeCancel(TDataSetNotifyEvent Value) { BeforeCancel = Value; }
		protected internal TDataSetNotifyEvent get_BeforeClose() { return BeforeClose; }
		protected internal void set_BeforeClose(TDataSetNotifyEvent Value) { BeforeClose = Value; }
		protected internal TDataSetNotifyEvent get_BeforeDelete() { return BeforeDelete; }
		protected internal void set_BeforeDelete(TDataSetNotifyEvent Value) { BeforeDelete = Value; }
		protected internal TDataSetNotifyEvent get_BeforeEdit() { return BeforeEdit; }
		protected internal void set_BeforeEdit(TDataSetNotifyEvent Value) { BeforeEdit = Value; }
		protected internal TDataSetNotifyEvent get_BeforeInsert() { return BeforeInsert; }
		protected internal void set_BeforeInsert(TDataSetNotifyEvent Value) { BeforeInsert = Value; }
		protected internal TDataSetNotifyEvent get_BeforeOpen() { return BeforeOpen; }
		protected internal void set_BeforeOpen(TDataSetNotifyEvent Value) { BeforeOpen = Value; }
		protected internal TDataSetNotifyEvent get_BeforePost() { return BeforePost; }
		protected internal void set_BeforePost(TDataSetNotifyEvent Value) { BeforePost = Value; }
		protected internal TDataSetNotifyEvent get_BeforeScroll() { return BeforeScroll; }
		protected internal void set_BeforeScroll(TDataSetNotifyEvent Value) { BeforeScroll = Value; }
		/// <summary>
		/// OnCalcFields and OnNewRecord take the same notify signature as the Before and After
		/// events, while the three error events below use TDataSetErrorEvent.
		/// </summary>
		protected internal TDataSetNotifyEvent get_OnCalcFields() { return OnCalcFields; }
		protected internal void set_OnCalcFields(TDataSetNotifyEvent Value) { OnCalcFields = Value; }
		protected internal TDataSetNotifyEvent get_OnNewRecord() { return OnNewRecord; }
		protected internal void set_OnNewRecord(TDataSetNotifyEvent Value) { OnNewRecord = Value; }
		protected internal TDataSetErrorEvent get_OnDeleteError() { return OnDeleteError; }
		protected internal void set_OnDeleteError(TDataSetErrorEvent Value) { OnDeleteError = Value; }
		protected internal TDataSetErrorEvent get_OnEditError() { return OnEditError; }
		protected internal void set_OnEditError(TDataSetErrorEvent Value) { OnEditError = Value; }
		protected internal TDataSetErrorEvent get_OnPostError() { return OnPostError; }
		protected internal void set_OnPostError(TDataSetErrorEvent Value) { OnPostError = Value; }
	}
}
