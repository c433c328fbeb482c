/*
 * Walks a data view one row per Print call and prints no band contents itself. BeforeReport resets
 * the row count and arms the cycle only when a view is set. Each Print moves to the first or next
 * row and calls RvClass.InitDataCaller for the page. GetDonePrinting reports when the cycle is
 * inactive or the view has reached end of data. MaxRows caps how many rows one report run steps
 * through.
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
	public partial class TRaveDataCycle : TRaveComponent
	{
		/// <summary>
		/// Done when inactive, or when a view exists and is at end of data; an active cycle with no
		/// view is not done.
		/// </summary>
		protected internal override bool GetDonePrinting()
		{
			int NN96 = default(int);
			if (Active && (DataView == null || !DataView.Eof()))
				NN96 = 0;
			else
				NN96 = 1;
			bool result = NN96 != 0;
			return result;
		}

		protected internal override void BeforeReport()
		{
			// Must run before the first Print: Active stays false without a view, which keeps
			// Print from using a null DataView.
			RowCount = 0;
			Active = DataView != null;
			base.BeforeReport();
		}

		protected internal override void Changing(TRaveComponent OldItem, TRaveComponent NewItem)
		{
			base.Changing(OldItem, NewItem);
			if (DataView != null && (object.Equals(DataView, OldItem)))
				DataView = (TRaveBaseDataView)(NewItem);
			if (MasterDataView != null && (object.Equals(MasterDataView, OldItem)))
				MasterDataView = (TRaveBaseDataView)(NewItem);
		}

		protected internal override void Print(TBaseReport Report)
		{
			if (AllowPrint() && Active)
			{
				// Only the first step of a run positions the view: it either restarts at the first
				// row (optionally under the master view) or keeps the current row. Later steps
				// advance.
				if (RowCount == 0)
				{
					if (InitToFirst)
						RvData.DataViewFirst(DataView, DetailKey, MasterDataView, MasterKey, SortKey);
					else
						DataView.GetCurrentRow();
				}
				else
					DataView.Next();
				RvClass.InitDataCaller(Page);
				RowCount++;
				bool NN96 = default(bool);
				// Stays active while rows remain and the cap is not reached; for example MaxRows 3
				// leaves Active false right after the third row, and MaxRows 0 never caps.
				if (DataView.CheckBeforeEOF() && (MaxRows == 0 || RowCount < MaxRows))
					NN96 = true;
				else
					NN96 = false;
				Active = NN96;
			}
		}

		/// <summary>
		/// Starts with InitToFirst on, so a run restarts at the first row.
		/// </summary>
		public TRaveDataCycle(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			FInitToFirst = true;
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
		public string DetailKey
		{
			get
			{
				string result = FDetailKey;
				return result;
			}
			set
			{
				FDetailKey = value;
			}
		}

		[System.ComponentModel.DefaultValue((short)(-1))]
		[System.ComponentModel.Browsable(true)]
		public bool InitToFirst
		{
			get
			{
				bool result = FInitToFirst;
				return result;
			}
			set
			{
				FInitToFirst = value;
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
		[System.ComponentModel.DefaultValue(0)]
		public int MaxRows
		{
			get
			{
				int result = FMaxRows;
				return result;
			}
			set
			{
				FMaxRows = value;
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

		static TRaveDataCycle()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RvCsRpt).TypeHandle);
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class MetaTRaveDataCycle : TRaveComponent.RaveComponentClass
		{
			public MetaTRaveDataCycle()
			{
				FInstanceTypeHandle = typeof(TRaveDataCycle).TypeHandle;
				FClassParent = TRaveComponent.RaveComponentClass.Instance2;
			}

			static MetaTRaveDataCycle()
			{
				Instance = new Taldara.Rave.TRaveDataCycle.MetaTRaveDataCycle();
				RuntimeHelpers.RunClassConstructor(typeof(TRaveDataCycle).TypeHandle);
			}

			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				return new TRaveDataCycle(AOwner);
			}
		}
	}
}
