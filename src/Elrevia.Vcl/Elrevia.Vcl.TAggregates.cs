/*
 * Collection of TAggregate items whose owner is the object given to the constructor; the base
 * TCollection builds items through AggregateFactory.dl. Lookup by display name uses a
 * case-insensitive WideCompareText, and clearing has the owning client data set reset its
 * aggregates.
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
	public class TAggregates : TCollection
	{
		internal System.MarshalByRefObject FOwner;
		internal  TAggregate GetItem( int Index)
		{
			TAggregate Result = base.GetItem(Index) as TAggregate;
			return Result;
		}
		internal  void SetItem( int Index,  TAggregate Value)
		{
			base.SetItem(Index, Value);
		}
		protected internal override System.MarshalByRefObject GetOwner()
		{
			System.MarshalByRefObject Result = FOwner;
			return Result;
		}
		public TAggregates(System.MarshalByRefObject Owner) : base(TAggregate.AggregateFactory.dl)
		{
			FOwner = Owner;
		}
		public new TAggregate Add()
		{
			TAggregate Result = base.Add() as TAggregate;
			// Items from the base Add are built without a data set, so it is attached here; it is
			// null when the owner is not a TCustomClientDataSet.
			Result.FDataSet = GetOwner() as TCustomClientDataSet;
			return Result;
		}
		public new void Clear()
		{
			base.Clear();
			TCustomClientDataSet DataSet = GetOwner() as TCustomClientDataSet;
			// Nothing is reset when the owner is not a client data set.
			DataSet?.ResetAllAggs(DataSet.AggregatesActive);
		}
		
		public TAggregate Find( [System.Runtime.InteropServices.In] string DisplayName)
		{
			TAggregate Result;
			int Index = IndexOf(DisplayName);
			if (Index < 0)
				Result = null;
			else
				Result = this[Index];
			return Result;
		}
		
		/// <summary>
		/// Linear scan: with duplicate names the lowest index wins, and -1 means no match or an
		/// empty collection.
		/// </summary>
		public int IndexOf( [System.Runtime.InteropServices.In] string DisplayName)
		{
			int Last = Count - 1;
			for (int R = 0; R <= Last; R++)
			{
				if (SysUtils.WideCompareText(this[R].DisplayName, DisplayName) == 0)
					return R;
			}
			return -1;
		}
		
		[System.Runtime.CompilerServices.IndexerName("Items")]
		[Browsable(false)]
		public TAggregate this[int Index]
		{
			get
			{
				TAggregate Result = GetItem(Index);
				return Result;
			}
			set
			{
				SetItem(Index, value);
			}
		}
		static TAggregates()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DBClient).TypeHandle);
		}
	}
}
