using System;

namespace Elrevia.Vcl
{
	/// <summary>The state of a data link: its data source, its window of records and its flags.</summary>
	public partial class TDataLink
	{
		internal TDataSource FDataSource;
		internal TDataLink FNext;
		internal int FFirstRecord;
		internal int FBufferCount;
		internal bool FActive;
		internal bool FEditing;
		internal bool FReadOnly;
		internal bool FUpdating;
		internal bool FDataSourceFixed;
		internal bool FVisualControl;
		protected internal bool Disposed_;
	}
}
