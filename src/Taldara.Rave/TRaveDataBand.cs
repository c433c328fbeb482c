/*
 * Binds an iterating band to a data view and supplies the row cursor that the base band's print
 * loop calls. First positions it, optionally as a detail of a master view; Next advances it;
 * GetCurrent reloads the current row; and Eof ends the loop. Saving, SaveState and RestoreState
 * are widened to cover the data view, so trial prints by the base band also rewind the cursor. A
 * band with no data view reports end of data at once and still reports rows left.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Delphi.Units;
using Elrevia.Vcl;
using Taldara.Rave.Units;

namespace Taldara.Rave
{
	[TUnitName("Taldara.Rave.RvCsRpt")]
	public partial class TRaveDataBand : TRaveIterateBand
	{
		/// <summary>
		/// Reports saving if either the band itself or its data view is in a saved state.
		/// </summary>
		protected internal override bool GetSaving()
		{
			bool result = base.GetSaving();
			if (!result && DataView != null)
				result = DataView.Saving;
			return result;
		}

		/// <summary>
		/// Saving the view's position with the band lets a later RestoreState undo rows read during
		/// a trial print.
		/// </summary>
		protected internal override void SaveState()
		{
			base.SaveState();
			if (DataView != null)
				DataView.SaveState();
		}

		protected internal override void RestoreState()
		{
			base.RestoreState();
			if (DataView != null)
				DataView.RestoreState();
		}

		/// <summary>
		/// Passes the base band's DetailKey together with the master view, master key and sort key;
		/// how a null view is handled is left to RvData.
		/// </summary>
		protected internal override void First()
		{
			RvData.DataViewFirst(DataView, DetailKey, MasterDataView, MasterKey, SortKey);
		}

		protected internal override void Next()
		{
			if (DataView != null)
				DataView.Next();
		}

		protected internal override void GetCurrent()
		{
			if (DataView != null)
				DataView.GetCurrentRow();
		}

		/// <summary>
		/// With no data view this is true, so the iteration loop prints no rows.
		/// </summary>
		protected internal override bool Eof()
		{
			bool result = default(bool);
			if (DataView != null)
				result = DataView.Eof();
			else
				result = true;
			return result;
		}

		protected internal override bool CheckRowsLeft(int ReqRows)
		{
			bool result = default(bool);
			if (DataView != null)
				result = DataView.CheckRowsLeft(ReqRows);
			else
				result = true;
			return result;
		}

		protected internal override void Changing(TRaveComponent OldItem, TRaveComponent NewItem)
		{
			base.Changing(OldItem, NewItem);
			// When a referenced view is swapped out, the reference moves to NewItem; a null
			// NewItem clears it.
			if (DataView != null && (object.Equals(DataView, OldItem)))
				DataView = (TRaveBaseDataView)(NewItem);
			if (MasterDataView != null && (object.Equals(MasterDataView, OldItem)))
				MasterDataView = (TRaveBaseDataView)(NewItem);
		}

		[System.ComponentModel.Browsable(true)]
		public TRaveBaseDataView DataView
		{
			get
			{
				TRaveBaseDataView result = FDataView;
				return result;
			}
			set
			{
				FDataView = value;
			}
		}

		[System.ComponentModel.Browsable(true)]
		public TRaveBaseDataView MasterDataView
		{
			get
			{
				TRaveBaseDataView result = FMasterDataView;
				return result;
			}
			set
			{
				FMasterDataView = value;
			}
		}

		[System.ComponentModel.Browsable(true)]
		public string MasterKey
		{
			get
			{
				string result = FMasterKey;
				return result;
			}
			set
			{
				FMasterKey = value;
			}
		}

		[System.ComponentModel.Browsable(true)]
		public string SortKey
		{
			get
			{
				string result = FSortKey;
				return result;
			}
			set
			{
				FSortKey = value;
			}
		}

		static TRaveDataBand()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RvCsRpt).TypeHandle);
		}

		public TRaveDataBand(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class MetaTRaveDataBand : TRaveIterateBand.MetaTRaveIterateBand
		{
			public MetaTRaveDataBand()
			{
				FInstanceTypeHandle = typeof(TRaveDataBand).TypeHandle;
				FClassParent = TRaveIterateBand.MetaTRaveIterateBand.Instance;
			}

			static MetaTRaveDataBand()
			{
				Instance = new Taldara.Rave.TRaveDataBand.MetaTRaveDataBand();
				RuntimeHelpers.RunClassConstructor(typeof(TRaveDataBand).TypeHandle);
			}

			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				return new TRaveDataBand(AOwner);
			}
		}
	}
}
