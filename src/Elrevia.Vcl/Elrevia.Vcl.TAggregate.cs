/*
 * Describes one aggregate expression evaluated by a client data set's native cursor, and keeps the
 * handle the cursor returns for it. Changing Expression, GroupingLevel or IndexName while the
 * aggregate is active on a data set raises SAggActive unless the lowest bit of the data set's
 * ComponentState is set, and a new Expression or GroupingLevel marks the aggregate out of date.
 * Activate compiles the expression, drops any stale registration, registers it with the cursor and
 * records the result type and size. Value then copies the current result through a temporary
 * native buffer into a Variant, and Destroy drops the registration and unlinks any TAggregateField
 * pointing here.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl
{
	/// <summary>
	/// Unit Elrevia.Vcl.DBClient
	/// </summary>
	[TUnitName("Elrevia.Vcl.DBClient")]
	public class TAggregate : TCollectionItem
	{
		/// <summary>
		/// Set at the end of Destroy so later calls do nothing.
		/// </summary>
		internal bool Disposed_;

		/// <summary>The class reference of TAggregate: it creates aggregates inside a TAggregates collection.</summary>
		public class AggregateFactory : TCollectionItem.CollectionItemClass
		{
			/// <summary>
			/// Shared class reference that TAggregates hands to its base collection for creating
			/// items.
			/// </summary>
			public static readonly AggregateFactory dl = new AggregateFactory();

			public AggregateFactory()
			{
				FInstanceTypeHandle = typeof(TAggregate).TypeHandle;
			}

			public override object CreateInstance(TCollection Collection)
			{
				// Uses the collection-only constructor, which leaves FDataSet null until
				// TAggregates.Add sets it.
				return new TAggregate(Collection);
			}
		}

		internal string FExpression;
		internal DSFLDDesc FFldDesc;
		internal TAggCursor FAggHandle;
		internal string FAggregateName;
		internal int FGroupingLevel;
		internal TCustomClientDataSet FDataSet;
		internal string FIndexName;
		internal int FBufferSize;
		internal TFieldType FDataType;
		internal int FDataSize;
		internal TBits FDependentFields;
		internal int FRecBufOfs;
		internal bool FInUse;
		internal bool FActive;
		internal bool FVisible;
		/// <summary>
		/// Set by SetExpression and SetGroupingLevel on a change; when it is set, Activate drops
		/// the existing handle and then clears it.
		/// </summary>
		internal bool FOutOfDate;
		internal TAggUpdateEvent FOnUpdate;

		[return: hDSAggregate]
		internal int GetAggHandle()
		{
			int Result;
			// Zero stands for no registration, both before any TAggCursor exists and after a
			// handle is cleared.
			if (FAggHandle != null)
				Result = FAggHandle.FHAggregate;
			else
				Result = 0;
			return Result;
		}
		
		internal void SetActive( bool Value)
		{
			// Only a real change does anything; if the data set's cursor is open, ResetAgg applies
			// the new state at once, otherwise only the flag changes.
			if (Value != FActive)
			{
				FActive = Value;
				if (FDataSet != null && FDataSet.DSCursor != null)
				{
					try
					{
						FDataSet.ResetAgg(this, true);
					}
					catch (System.Exception E)
					{
						// On failure the exception, unwrapped from RuntimeWrappedException when
						// needed, is stored in a shared static field, Active falls back to false,
						// and the original exception is rethrown.
						Elrevia.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = E is System.Runtime.CompilerServices.RuntimeWrappedException ? ((System.Runtime.CompilerServices.RuntimeWrappedException) E).WrappedException : E;
						FActive = false;
						throw;
					}
				}
			}
		}
		
		internal void SetAggHandle( [hDSAggregate] int Value)
		{
			// The TAggCursor is created only for a nonzero handle and bound to the data set's
			// cursor wrapper; once it exists, zero is stored in it rather than discarding it.
			if (FAggHandle == null)
			{
				if (Value == 0)
					return;
				FAggHandle = new TAggCursor();
				FAggHandle.FDSCursor = FDataSet.FDSCursor;
			}
			FAggHandle.FHAggregate = Value;
		}
		
		internal void SetExpression( [System.Runtime.InteropServices.In] string Text)
		{
			// Refused only when a data set is attached, the new text compares as different, the
			// aggregate is active and the low bit of the data set's ComponentState is clear.
			if (FDataSet != null && Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(FExpression, Text) != 0 && Active && ((int) TComponentHelper.get_ComponentState(FDataSet) & 1) == 0)
				Db.DatabaseError(Elrevia.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(DBConsts), "Elrevia.Vcl.DBConsts:SAggActive"), FDataSet);
			if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Text, FExpression) != 0)
				FOutOfDate = true;
			FExpression = Text;
		}
		
		internal void SetGroupingLevel( int GroupingLevel)
		{
			if (FDataSet != null && GroupingLevel != FGroupingLevel && Active && ((int) TComponentHelper.get_ComponentState(FDataSet) & 1) == 0)
				Db.DatabaseError(Elrevia.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(DBConsts), "Elrevia.Vcl.DBConsts:SAggActive"), FDataSet);
			// An unchanged level leaves FOutOfDate alone, so Activate keeps the current handle.
			if (GroupingLevel != FGroupingLevel)
				FOutOfDate = true;
			FGroupingLevel = GroupingLevel;
		}
		
		internal void SetIndexName( string Value)
		{
			if (FDataSet != null && Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(FIndexName, Value) != 0 && Active && ((int) TComponentHelper.get_ComponentState(FDataSet) & 1) == 0)
				Db.DatabaseError(Elrevia.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(DBConsts), "Elrevia.Vcl.DBConsts:SAggActive"), FDataSet);
			// Unlike Expression and GroupingLevel, a new index name never sets FOutOfDate, so an
			// existing handle survives the next Activate.
			FIndexName = Value;
		}
		
		protected internal void Activate()
		{
			TExprParser Parser;
			nint Buffer;
			int Handle = 0;
			// Dropping the stale handle first leaves AggHandle at zero below, so the aggregate is
			// registered again with the current settings.
			if (FOutOfDate && AggHandle != 0)
			{
				FDataSet.Check(FDataSet.DSCursor.DropAggregate(AggHandle));
				AggHandle = 0;
			}
			FOutOfDate = false;
			if (AggHandle == 0)
			{
				// Created on first use and passed to TExprParser, then exposed through
				// DependentFields.
				if (FDependentFields == null)
					FDependentFields = new TBits();
				if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(FExpression, "") != 0)
				{
					Parser = new TExprParser(FDataSet, FExpression, 0, (TParserOptions) 35, "", FDependentFields, DSIntf.FieldTypeMap);
					try
					{
						// The parser's FilterData array is copied into unmanaged memory for
						// AddAggregate, and the finally block frees that memory once the call
						// returns or throws.
						Buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(Parser.DataSize);
						try
						{
							System.Runtime.InteropServices.Marshal.Copy(Parser.FilterData, 0, Buffer, Parser.DataSize);
							FDataSet.Check(FDataSet.DSCursor.AddAggregate((uint) GroupingLevel, (uint) Parser.DataSize, Buffer, ref Handle));
							AggHandle = Handle;
						}
						finally
						{
							System.Runtime.InteropServices.Marshal.FreeHGlobal(Buffer);
						}
						// The field description gives the result's length, used for both
						// FBufferSize and FDataSize, and its type code.
						FDataSet.Check(FDataSet.DSCursor.GetAggregateDesc(Handle, ref FFldDesc));
						FBufferSize = FFldDesc.iFldLen;
						// Type codes below 27 index DataTypeMap; 4103 becomes ftWideString; any
						// other code becomes ftUnknown.
						if (FFldDesc.iFldType < 27)
							FDataType = DSIntf.DataTypeMap[FFldDesc.iFldType];
						else if (FFldDesc.iFldType == 4103)
							FDataType = TFieldType.ftWideString;
						else
							FDataType = TFieldType.ftUnknown;
						FDataSize = FFldDesc.iFldLen;
					}
					finally
					{
						Parser.Free();
					}
				}
				else
				{
					// The else branch still registers an aggregate, passing a zero length and a
					// null data pointer.
					FDataSet.Check(FDataSet.DSCursor.AddAggregate((uint) GroupingLevel, 0, System.IntPtr.Zero, ref Handle));
					AggHandle = Handle;
				}
			}
		}
		
		protected internal TBits DependentFields
		{
			get
			{
				TBits Result = FDependentFields;
				return Result;
			}
		}
		protected internal int RecBufOfs
		{
			get
			{
				int Result = FRecBufOfs;
				return Result;
			}
			set
			{
				FRecBufOfs = value;
			}
		}
		protected internal override string GetDisplayName()
		{
			// Falls back from AggregateName to Expression and then to the inherited name, each
			// time the comparison helper reports the value as matching an empty string.
			string R = FAggregateName;
			if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(R, "") == 0)
				R = Expression;
			if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(R, "") == 0)
				R = base.GetDisplayName();
			return R;
		}
		/// <summary>
		/// Used when the data set is known at creation; the factory path uses the collection-only
		/// constructor instead.
		/// </summary>
		public TAggregate(TAggregates Aggregates,  TCustomClientDataSet ADataSet) : base(Aggregates)
		{
			FDataSet = ADataSet;
		}
		public override void Destroy()
		{
			if (!Disposed_)
			{
				if (FDataSet != null && FDataSet.AggFields != null)
				{
					TAggregateField Field;
					int Last = FDataSet.AggFields.Count - 1;
					for (int Index = 0; Index <= Last; Index++)
					{
						Field = FDataSet.AggFields.get_Fields(Index) as TAggregateField;
						// The handle is dropped on the first pass and AggHandle is set to zero, so
						// later passes only unlink fields.
						if (AggHandle != 0)
						{
							FDataSet.DSCursor.DropAggregate(AggHandle);
							AggHandle = 0;
						}
						// Fields whose Handle is this aggregate lose that link, so they no longer
						// refer to a destroyed object.
						if (object.Equals(Field.Handle, this))
							Field.Handle = null;
					}
				}
				if (FDependentFields != null)
				{
					// FreeAndNil needs an object by ref, so the set goes through a local and the
					// nil result is written back.
					object Bits = FDependentFields;
					Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref Bits);
					FDependentFields = Bits as TBits;
				}
				base.Destroy();
				Disposed_ = true;
			}
		}
		public override void Assign(System.MarshalByRefObject Source)
		{
			if (Source is TAggregate)
			{
				base.DisplayName = (Source as TAggregate).DisplayName;
				Visible = (Source as TAggregate).Visible;
				Expression = (Source as TAggregate).Expression;
				IndexName = (Source as TAggregate).IndexName;
				GroupingLevel = (Source as TAggregate).GroupingLevel;
				// Active is copied last so activation sees the other settings; the setters before
				// it raise SAggActive when this aggregate is already active on a data set and a
				// value differs.
				Active = (Source as TAggregate).Active;
			}
			else if (Source is TAggregateField)
			{
				base.DisplayName = (Source as TAggregateField).DisplayName;
				Visible = (Source as TAggregateField).Visible;
				Expression = (Source as TAggregateField).Expression;
				IndexName = (Source as TAggregateField).IndexName;
				GroupingLevel = (Source as TAggregateField).GroupingLevel;
				Active = (Source as TAggregateField).Active;
			}
			else
			{
				base.Assign(Source);
			}
		}
		
		[return: Variant]
		public object Value()
		{
			// Null is returned unless the aggregate is InUse, Active and attached to a data set,
			// and also when the cursor reports the value as blank.
			object Result = Elrevia.Vcl.Units.Variants.Null();
			Elrevia.Delphi.LongBool IsBlank = default;
			if (InUse && Active && FDataSet != null)
			{
				// Brings the native cursor to the data set's current record first, so the value
				// read belongs to that record.
				FDataSet.UpdateCursorPos();
				// FBufferSize comes from the last Activate; the buffer lives only until
				// AggValueAsVariant has converted it.
				nint Buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(FBufferSize);
				try
				{
					FDataSet.DSCursor.GetAggregateValue(AggHandle, Buffer, ref IsBlank);
					if (IsBlank != (Elrevia.Delphi.LongBool) 0)
						Result = Elrevia.Vcl.Units.Variants.Null();
					else
						Result = Elrevia.Vcl.Units.DBClient.AggValueAsVariant(this, Buffer);
				}
				finally
				{
					System.Runtime.InteropServices.Marshal.FreeHGlobal(Buffer);
				}
			}
			return Result;
		}
		
		[hDSAggregate]
		[Browsable(false)]
		public int AggHandle
		{
			[return: hDSAggregate]
			get
			{
				int Result = GetAggHandle();
				return Result;
			}
			[param: hDSAggregate]
			set
			{
				SetAggHandle(value);
			}
		}
		[Browsable(false)]
		public bool InUse
		{
			get
			{
				bool Result = FInUse;
				return Result;
			}
			set
			{
				FInUse = value;
			}
		}
		[Browsable(false)]
		public TCustomClientDataSet DataSet
		{
			get
			{
				TCustomClientDataSet Result = FDataSet;
				return Result;
			}
		}
		[Browsable(false)]
		public int DataSize
		{
			get
			{
				int Result = FDataSize;
				return Result;
			}
		}
		[Browsable(false)]
		public TFieldType DataType
		{
			get
			{
				TFieldType Result = FDataType;
				return Result;
			}
		}
		[Browsable(true)]
		[DefaultValue((short) 0)]
		public bool Active
		{
			get
			{
				bool Result = FActive;
				return Result;
			}
			set
			{
				SetActive(value);
			}
		}
		[Browsable(true)]
		public string AggregateName
		{
			get
			{
				string Result = FAggregateName;
				return Result;
			}
			set
			{
				FAggregateName = value;
			}
		}
		[Browsable(true)]
		public string Expression
		{
			get
			{
				string Result = FExpression;
				return Result;
			}
			[param: In]
			set
			{
				SetExpression(value);
			}
		}
		[DefaultValue(0)]
		[Browsable(true)]
		public int GroupingLevel
		{
			get
			{
				int Result = FGroupingLevel;
				return Result;
			}
			set
			{
				SetGroupingLevel(value);
			}
		}
		[Browsable(true)]
		public string IndexName
		{
			get
			{
				string Result = FIndexName;
				return Result;
			}
			set
			{
				SetIndexName(value);
			}
		}
		[DefaultValue((short) (-1))]
		[Browsable(true)]
		public bool Visible
		{
			get
			{
				bool Result = FVisible;
				return Result;
			}
			set
			{
				FVisible = value;
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TAggUpdateEvent get_OnUpdate()
		{
			TAggUpdateEvent Result = FOnUpdate;
			return Result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnUpdate( TAggUpdateEvent Value)
		{
			FOnUpdate = Value;
		}
		/// <summary>
		/// add replaces the single stored handler rather than combining delegates; remove clears it
		/// only when the given handler is the one stored.
		/// </summary>
		public event Elrevia.Vcl.TAggUpdateEvent OnUpdate
		{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		add
		{ set_OnUpdate(value); }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		remove
		{ if (get_OnUpdate() == value) set_OnUpdate(null); }
		}
		static TAggregate()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DBClient).TypeHandle);
		}
		public TAggregate(TCollection Collection) : base(Collection)
		{
		}
	}
}
