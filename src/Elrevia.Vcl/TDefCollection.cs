/*
 * Keeps a dataset's named definitions and tells the dataset when they change. UpdateDefs refreshes
 * them through a callback inside a begin/end update, and an internal counter keeps Update quiet
 * during that refresh. FUpdated records whether the definitions are current. Lookup by name
 * ignores case.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl
{
	/// <summary>The collection of named definitions a dataset keeps (field defs, index defs).</summary>
	[TUnitName("Elrevia.Vcl.Db")]
	public class TDefCollection : TOwnedCollection
	{
		internal TDataSet FDataSet;
		internal bool FUpdated;
		/// <summary>
		/// Non-zero only while UpdateDefs runs its callback; while it is non-zero, Update stays
		/// silent.
		/// </summary>
		internal int FInternalUpdateCount;
		internal TNotifyEvent FOnUpdate;

		public TDefCollection(TDataSet ADataSet, MarshalByRefObject AOwner, __na21253d601aa31a4612b438b AClass) : base(AOwner, AClass)
		{
			FDataSet = ADataSet;
		}

		static TDefCollection()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Db).TypeHandle);
		}

		public TCollectionItem this[int Index]
		{
			get { return GetItem(Index); }
			set { SetItem(Index, value); }
		}

		public TDataSet DataSet
		{
			get { return FDataSet; }
		}

		public bool Updated
		{
			get { return FUpdated; }
			set { FUpdated = value; }
		}

		public TNotifyEvent OnUpdate
		{
			get { return FOnUpdate; }
			set { FOnUpdate = value; }
		}

		protected internal override void Update(TCollectionItem Item)
		{
			if (FInternalUpdateCount == 0)
			{
				if (FOnUpdate != null)
				{
					FOnUpdate(this);
				}
				// A change made from outside UpdateDefs marks the definitions stale, so the next
				// UpdateDefs runs its method again.
				FUpdated = false;
				if (FDataSet != null)
				{
					FDataSet.DataEvent(TDataEvent.dePropertyChange, 0);
				}
			}
		}

		/// <summary>Refreshes the definitions through UpdateMethod unless they are already current.</summary>
		public void UpdateDefs(TDefUpdateMethod AMethod)
		{
			if (!FUpdated)
			{
				FInternalUpdateCount++;
				BeginUpdate();
				try
				{
					AMethod();
				}
				finally
				{
					EndUpdate();
					// If AMethod throws, FUpdated stays false, so the next call retries the
					// refresh.
					FInternalUpdateCount--;
				}
				FUpdated = true;
			}
		}

		public TNamedItem Find(string AName)
		{
			int i = IndexOf(AName);
			return i >= 0 ? (TNamedItem)GetItem(i) : null;
		}

		public int IndexOf(string AName)
		{
			// Returns the first match, compared without regard to case, or -1.
			for (int i = 0; i < Count; i++)
			{
				if (string.Equals(((TNamedItem)GetItem(i)).Name, AName, StringComparison.OrdinalIgnoreCase))
				{
					return i;
				}
			}
			return -1;
		}

		public void GetItemNames(TStrings List)
		{
			List.BeginUpdate();
			try
			{
				List.Clear();
				for (int i = 0; i < Count; i++)
				{
					string name = ((TNamedItem)GetItem(i)).Name;
					// Unnamed definitions are left out, so the list can be shorter than Count.
					if (name.Length > 0)
					{
						List.Add(name);
					}
				}
			}
			finally
			{
				List.EndUpdate();
			}
		}

		[CLSCompliant(false), ComVisible(false)]
		public class DefCollectionFactory : __n9b6f30f05d18bef4c68d63d9
		{
			public static DefCollectionFactory fd, fw, fx;

			static DefCollectionFactory()
			{
				fd = new DefCollectionFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TDefCollection).TypeHandle);
			}

			public DefCollectionFactory()
			{
				// Ties the factory to TDefCollection as the type it makes.
				FInstanceTypeHandle = typeof(TDefCollection).TypeHandle;
			}
		}
	}
}
