/*
 * Supports Rave data connections with three classes: a registry that keeps connection objects in a
 * list and finds them by name, a thread base whose DoEvent runs a method through a synchronizer
 * and waits for it, and a per-field filter that stores one value in a type-specific form and tests
 * candidate values against it. The thread and the filter read unit-level state from RpCon
 * (ManualSync, DataConMethod, DataTypeSize), so each class's static constructor forces that unit's
 * type initializer to run first. A filter rejects nothing until SetFilter has stored a value; a
 * cleared filter accepts every value.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Taldara.Rave.Units;

namespace Taldara.Rave
{
	[Elrevia.Delphi.TUnitName("Taldara.Rave.RpCon")]
	public partial class TDataConnectManager: System.IDisposable
	{
		/// <summary>
		/// Holds registered connections in insertion order; AddConnection does not check for
		/// duplicates, and FindConnection returns the earliest of them.
		/// </summary>
		protected internal Elrevia.Vcl.TList FConnectList;
		protected internal bool Disposed_;
		public TDataConnectManager()
		{
			this.FConnectList = new Elrevia.Vcl.TList();
		}

		public virtual void Dispose()
		{
			if (!this.Disposed_)
			{
				// FreeAndNil takes its argument by ref as object, so the list goes through a local
				// and the outcome is copied back into the field.
				object tmp = this.FConnectList;
				Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref tmp);
				this.FConnectList = tmp as Elrevia.Vcl.TList;
				this.Disposed_ = true;
			}
		}

		public void AddConnection(TRvCustomConnection Connection)
		{
			this.FConnectList.Add(Connection);
		}

		public void RemoveConnection(TRvCustomConnection Connection)
		{
			this.FConnectList.Remove(Connection);
		}

		/// <summary>
		/// Scans the list from index 0 and returns the first connection whose name RaveCompareText
		/// reports as equal (0) to ConnectName, or null when none matches.
		/// </summary>
		public TRvCustomConnection FindConnection(string ConnectName)
		{
			TRvCustomConnection Result;
			int I = 0;
			// N starts as the last index and is raised to Count so it acts as an exclusive end;
			// with an empty list N is -1, the loop is skipped and null is returned.
			int N = this.FConnectList.Count - 1;
			int i = I;
			if (N >= i)
			{
				N++;
				do
				{
					Result = this.FConnectList[i] as TRvCustomConnection;
					if (Units.RpDefine.RaveCompareText(Result.get_Name(), ConnectName) == 0)
					{
						return Result;
					}
					i++;
				} while (i != N);
			}
			Result = null;
			return Result;
		}

		public void Free()
		{
			Elrevia.Delphi.TObjectHelper.Free(this);
		}

		[return: Elrevia.Delphi.TAliasType(typeof(Elrevia.Delphi.ClassRef))]
		public Elrevia.Delphi.ClassRef ClassType()
		{
			return Elrevia.Delphi.TObjectHelper.ClassType(this);
		}

		/// <summary>
		/// Each static class-reference helper casts the factory to ClassRef and forwards to the
		/// TObjectHelper method of the same name.
		/// </summary>
		[Elrevia.Delphi.TMethod(4u)]
		public static string ClassName(DataConnectManagerFactory Self)
		{
			return Elrevia.Delphi.TObjectHelper.ClassName((Elrevia.Delphi.ClassRef)Self);
		}

		[Elrevia.Delphi.TMethod(4u)]
		public static bool ClassNameIs(DataConnectManagerFactory Self, [In] string Name)
		{
			return Elrevia.Delphi.TObjectHelper.ClassNameIs((Elrevia.Delphi.ClassRef)Self, Name);
		}

		[Elrevia.Delphi.TMethod(4u)]
		[return: Elrevia.Delphi.TAliasType(typeof(Elrevia.Delphi.ClassRef))]
		public static Elrevia.Delphi.ClassRef ClassParent(DataConnectManagerFactory Self)
		{
			return Elrevia.Delphi.TObjectHelper.ClassParent((Elrevia.Delphi.ClassRef)Self);
		}

		[Elrevia.Delphi.TMethod(4u)]
		public static System.Type ClassInfo(DataConnectManagerFactory Self)
		{
			return Elrevia.Delphi.TObjectHelper.ClassInfo((Elrevia.Delphi.ClassRef)Self);
		}

		[Elrevia.Delphi.TMethod(4u)]
		public static bool InheritsFrom(DataConnectManagerFactory Self, Elrevia.Delphi.ClassRef AClass)
		{
			return Elrevia.Delphi.TObjectHelper.InheritsFrom((Elrevia.Delphi.ClassRef)Self, AClass);
		}

		[Elrevia.Delphi.TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(DataConnectManagerFactory Self, [In] string AName)
		{
			return Elrevia.Delphi.TObjectHelper.MethodAddress((Elrevia.Delphi.ClassRef)Self, AName);
		}

		[Elrevia.Delphi.TMethod(4u)]
		public static string MethodName(DataConnectManagerFactory Self, System.Reflection.MemberInfo ACode)
		{
			return Elrevia.Delphi.TObjectHelper.MethodName((Elrevia.Delphi.ClassRef)Self, ACode);
		}

		public object FieldAddress([In] string AName)
		{
			return Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}

		/// <summary>
		/// Runs the RpCon unit's type initializer before this type is used, so the unit-level state
		/// is already set up.
		/// </summary>
		static TDataConnectManager()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RpCon).TypeHandle);
		}
	}

	/// <summary>
	/// TDataConnectThread
	/// </summary>
	[Elrevia.Delphi.TUnitName("Taldara.Rave.RpCon")]
	public partial class TDataConnectThread: Elrevia.Vcl.TThread
	{
		/// <summary>
		/// The method DoEvent hands off; SyncRan becomes true once SyncExecute has finished running
		/// it, and DoEvent polls for that.
		/// </summary>
		protected internal Elrevia.Vcl.TThreadMethod SyncMethod;
		protected internal bool SyncRan;
		/// <summary>
		/// Invokes SyncMethod on whichever thread calls this and sets SyncRan afterwards even if
		/// the method threw, so the waiting DoEvent is released either way.
		/// </summary>
		protected internal void SyncExecute()
		{
			try
			{
				this.SyncMethod.Invoke();
			}
			catch (System.Exception E)
			{
				// A thrown object that is not an Exception arrives wrapped in
				// RuntimeWrappedException and is unwrapped before being stored.
				object E_ = E is System.Runtime.CompilerServices.RuntimeWrappedException ? (E as System.Runtime.CompilerServices.RuntimeWrappedException).WrappedException : E;
				Elrevia.Delphi.Units.System.ExceptionObject = E_;
				// Clearing ExceptionObject at once means the exception goes no further: neither
				// SyncExecute nor DoEvent rethrows it.
				Elrevia.Delphi.Units.System.ExceptionObject = null;
			}
			this.SyncRan = true;
		}

		protected internal void DoEvent(Elrevia.Vcl.TThreadMethod AMethod)
		{
			this.SyncMethod = AMethod;
			// Reset before the hand-off so the wait below cannot see a true left over from an
			// earlier call.
			this.SyncRan = false;
			// With ManualSync the executor is only published in DataConMethod, and the wait below
			// ends only once other code invokes it; otherwise Synchronize runs it.
			if (Units.RpCon.ManualSync)
			{
				Units.RpCon.DataConMethod = new Elrevia.Vcl.TThreadMethod(this.SyncExecute);
			}
			else
			{
				this.Synchronize(new Elrevia.Vcl.TThreadMethod(this.SyncExecute));
			}
			// Busy-waits, yielding the time slice with Sleep(0) on each pass, until SyncExecute
			// reports completion.
			while (!this.SyncRan)
			{
				Elrevia.Vcl.Units.SysUtils.Sleep(0);
			}
		}

		[Browsable(false)]
		public TRvCustomConnection DataCon
		{
			get
			{
				TRvCustomConnection Result = this.FDataCon;
				return Result;
			}
			set
			{
				this.FDataCon = value;
			}
		}

		static TDataConnectThread()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RpCon).TypeHandle);
		}

		public TDataConnectThread(bool CreateSuspended) : base(CreateSuspended)
		{
		}
	}

	/// <summary>
	/// TDataConnectFieldDef
	/// </summary>
	[Elrevia.Delphi.TUnitName("Taldara.Rave.RpCon")]
	public partial class TDataConnectFieldDef: System.IDisposable
	{
		protected internal TRPDataType FDataType;
		protected internal string FFieldName;
		protected internal bool FIncluded;
		protected internal int FFieldIndex;
		protected internal string StrData;
		protected internal byte[] BinData;
		/// <summary>
		/// Byte size of the current filter, taken from DataTypeSize; zero means no filter is held
		/// and FilterValid accepts anything.
		/// </summary>
		protected internal int DataSize;
		protected internal bool Disposed_;
		public TDataConnectFieldDef(TRPDataType ADataType, string AFieldName, bool AIncluded)
		{
			this.FDataType = ADataType;
			this.FFieldName = AFieldName;
			this.FIncluded = AIncluded;
		}

		public virtual void Dispose()
		{
			if (!this.Disposed_)
			{
				this.Clear();
				this.Disposed_ = true;
			}
		}

		/// <summary>
		/// Empties the filter; for non-string types the buffer is dropped only when a filter was
		/// held (DataSize above zero).
		/// </summary>
		public void Clear()
		{
			if (this.DataType == TRPDataType.dtString)
			{
				this.StrData = "";
			}
			else if (this.DataSize > 0)
			{
				this.BinData = null;
			}
			this.DataSize = 0;
		}

		/// <summary>
		/// Replaces the stored filter: DataSize comes from DataTypeSize indexed by the type's
		/// ordinal, a string is kept as given (null if Value is not a string), and other types are
		/// encoded to bytes. Value must box exactly the type its case unboxes, for example an int
		/// for dtInteger; a boxed long there throws InvalidCastException.
		/// </summary>
		public void SetFilter(ref object Value)
		{
			this.Clear();
			this.DataSize = Units.RpCon.DataTypeSize[(int)this.DataType];
			if (this.DataType == TRPDataType.dtString)
			{
				this.StrData = Value as string;
			}
			else if (this.DataSize > 0)
			{
				byte[] OldData = this.BinData;
				// This zeroed buffer of the table size remains only for a type the switch has no
				// case for; each listed case replaces it with its own encoding.
				this.BinData = new byte[this.DataSize];
				if (OldData != null)
				{
					int c = OldData.Length;
					if (c > this.DataSize) c = this.DataSize;
					if (c > 0)
						Array.Copy(OldData, 0, this.BinData, 0, c);
				}
				switch (this.DataType)
				{
					case TRPDataType.dtString: break;
					case TRPDataType.dtInteger:
						this.BinData = BitConverter.GetBytes( (int)Value); break;
					case TRPDataType.dtInt64:
						this.BinData = BitConverter.GetBytes( (Int64)Value); break;
					case TRPDataType.dtBoolean:
						this.BinData = BitConverter.GetBytes( (bool)Value); break;
					case TRPDataType.dtFloat:
						this.BinData = BitConverter.GetBytes( (double)Value); break;
					case TRPDataType.dtCurrency:
					case TRPDataType.dtBCD:
						this.BinData = Elrevia.Delphi.Currency.ToBytes( (Elrevia.Delphi.Currency)Value ); break;
					case TRPDataType.dtDate:
					case TRPDataType.dtTime:
					case TRPDataType.dtDateTime:
						this.BinData = Elrevia.Delphi.TDateTime.ToBytes( (Elrevia.Delphi.TDateTime)Value ); break;
				}
			}
		}

		/// <summary>
		/// Returns true when no filter is held (DataSize 0) or when Value equals the stored value:
		/// strings ignore case under the current culture, floats compare exactly, and other types
		/// decode BinData from offset 0 first. Value must box the same type that SetFilter was
		/// given.
		/// </summary>
		public bool FilterValid(ref object Value)
		{
			bool Result = true;
			if (this.DataSize > 0)
			{
				switch (this.DataType)
				{
					case TRPDataType.dtString: Result = System.String.Compare(this.StrData, Value as string
						, System.StringComparison.CurrentCultureIgnoreCase ) == 0; break;
					case TRPDataType.dtInteger: Result = BitConverter.ToInt32( this.BinData, 0 ) == (int)Value; break;
					case TRPDataType.dtInt64: Result = BitConverter.ToInt64( this.BinData, 0 ) == (Int64)Value; break;
					case TRPDataType.dtBoolean: Result = BitConverter.ToBoolean( this.BinData, 0 ) == (bool)Value; break;
					case TRPDataType.dtFloat: Result = BitConverter.ToDouble( this.BinData, 0 ) == (double)Value; break;
					case TRPDataType.dtCurrency:
					case TRPDataType.dtBCD: Result = Elrevia.Delphi.Currency.FromBytes(this.BinData) == (Elrevia.Delphi.Currency)Value; break;
					case TRPDataType.dtDate:
					case TRPDataType.dtTime:
					case TRPDataType.dtDateTime: Result = Elrevia.Delphi.TDateTime.FromBytes(this.BinData) == (Elrevia.Delphi.TDateTime)Value; break;
				}
			}
			return Result;
		}

		[Browsable(false)]
		public TRPDataType DataType
		{
			get
			{
				TRPDataType Result = this.FDataType;
				
				return Result;
			}
		}

		[Browsable(false)]
		public int FieldIndex
		{
			get
			{
				int Result = this.FFieldIndex;
				return Result;
			}
			set
			{
				this.FFieldIndex = value;
			}
		}

		[Browsable(false)]
		public string FieldName
		{
			get
			{
				string Result = this.FFieldName;
				return Result;
			}
		}

		[Browsable(false)]
		public bool Included
		{
			get
			{
				bool Result = this.FIncluded;
				return Result;
			}
		}

		public void Free()
		{
			Elrevia.Delphi.TObjectHelper.Free(this);
		}

		[return: Elrevia.Delphi.TAliasType(typeof(Elrevia.Delphi.ClassRef))]
		public Elrevia.Delphi.ClassRef ClassType()
		{
			return Elrevia.Delphi.TObjectHelper.ClassType(this);
		}

		[Elrevia.Delphi.TMethod(4u)]
		public static string ClassName(DataConnectFieldDefFactory Self)
		{
			return Elrevia.Delphi.TObjectHelper.ClassName((Elrevia.Delphi.ClassRef)Self);
		}

		[Elrevia.Delphi.TMethod(4u)]
		public static bool ClassNameIs(DataConnectFieldDefFactory Self, [In] string Name)
		{
			return Elrevia.Delphi.TObjectHelper.ClassNameIs((Elrevia.Delphi.ClassRef)Self, Name);
		}

		[Elrevia.Delphi.TMethod(4u)]
		[return: Elrevia.Delphi.TAliasType(typeof(Elrevia.Delphi.ClassRef))]
		public static Elrevia.Delphi.ClassRef ClassParent(DataConnectFieldDefFactory Self)
		{
			return Elrevia.Delphi.TObjectHelper.ClassParent((Elrevia.Delphi.ClassRef)Self);
		}

		[Elrevia.Delphi.TMethod(4u)]
		public static System.Type ClassInfo(DataConnectFieldDefFactory Self)
		{
			return Elrevia.Delphi.TObjectHelper.ClassInfo((Elrevia.Delphi.ClassRef)Self);
		}

		[Elrevia.Delphi.TMethod(4u)]
		public static bool InheritsFrom(DataConnectFieldDefFactory Self, Elrevia.Delphi.ClassRef AClass)
		{
			return Elrevia.Delphi.TObjectHelper.InheritsFrom((Elrevia.Delphi.ClassRef)Self, AClass);
		}

		[Elrevia.Delphi.TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(DataConnectFieldDefFactory Self, [In] string AName)
		{
			return Elrevia.Delphi.TObjectHelper.MethodAddress((Elrevia.Delphi.ClassRef)Self, AName);
		}

		[Elrevia.Delphi.TMethod(4u)]
		public static string MethodName(DataConnectFieldDefFactory Self, System.Reflection.MemberInfo ACode)
		{
			return Elrevia.Delphi.TObjectHelper.MethodName((Elrevia.Delphi.ClassRef)Self, ACode);
		}

		public object FieldAddress([In] string AName)
		{
			return Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}

		static TDataConnectFieldDef()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RpCon).TypeHandle);
		}
	}
}
