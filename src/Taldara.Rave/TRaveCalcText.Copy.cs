/*
 * Accumulates a count, sum, minimum, maximum or average of a data field and shows the result as
 * report text. The control registers listeners on other components: the Controller's CalcNewData
 * notifications add the current row into Total and Count, and the Initializer's CalcInitData
 * notifications reset them. BeforeReport resets the totals once, and Print resets them again after
 * each output unless RunningTotal is set. While the project is printing, GetText formats the value
 * from GetValue; otherwise it returns a design label.
 */
namespace Taldara.Rave
{
	using Elrevia.Delphi;
	using Elrevia.Vcl;
	using Taldara.Rave.Units;
	using System;
	using System.ComponentModel;
	using System.Reflection;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	[TUnitNameAttribute("Taldara.Rave.RvCsData")]
	public partial class TRaveCalcText : TRaveText
	{
		[ComVisibleAttribute(false), CLSCompliantAttribute(false)]
		public partial class jp
			: Taldara.Rave.TRaveText.ix
		{
			/// <summary>
			/// Creates the shared zk instance, then runs TRaveCalcText's static constructor.
			/// </summary>
			static jp()
			{
				zk = new TRaveCalcText.jp();
				RuntimeHelpers.RunClassConstructor(typeof(TRaveCalcText).TypeHandle);
			}
			public jp() : base()
			{
				FInstanceTypeHandle = typeof(TRaveCalcText).TypeHandle;
				FClassParent = TRaveText.ix.ys;
			}
			public override object __n44d8890f883820620ec58307(Component AOwner)
			{
				return new TRaveCalcText(AOwner);
			}
		}
		

		/// <summary>
		/// Resets Total and Count with seed 0 before the base preparation runs, so every report
		/// starts fresh.
		/// </summary>
		protected internal override void BeforeReport()
		{
			CalcInitDataListen(this, null);
			base.BeforeReport();
		}
		
		/// <summary>
		/// Assignments are ignored because GetText always derives the text.
		/// </summary>
		protected internal override void SetText(string Value)
		{
			
		}
		
		protected internal override string GetText()
		{
			string Result = null;
			if ((Project as TRaveProjectManager).Printing)
			{
				// An average over zero items has no value, so the translated word "undefined" is
				// shown instead.
				if (CalcType == TRaveCalcType.ctAverage && Count == 0)
				{
					Result = Taldara.Rave.Units.RpDefine.Trans("undefined");
				}
				else
				{
					if ((DisplayType == TRaveDisplayType.dtNumeric))
					{
						Result = Elrevia.Vcl.Units.SysUtils.FormatFloat(DisplayFormat, Value);
					}
					else
					{
						// Any non-numeric display type formats Value as a date and time through a
						// TDateTime cast.
						Result = Elrevia.Vcl.Units.SysUtils.FormatDateTime(DisplayFormat, (TDateTime)Value);
					}
				}
			}
			else
			{
				// Design label: CalcType ctSum with DataField Amount gives "Sum(Amount)"; with no
				// DataField, the control's Name goes inside the brackets.
				switch (CalcType)
				{
					case TRaveCalcType.ctCount:
						Result = "Count(";
						break;
					case TRaveCalcType.ctSum:
						Result = "Sum(";
						break;
					case TRaveCalcType.ctMin:
						Result = "Min(";
						break;
					case TRaveCalcType.ctMax:
						Result = "Max(";
						break;
					case TRaveCalcType.ctAverage:
						Result = "Avg(";
						break;
				}
				if (string.IsNullOrEmpty(DataField))
				{
					Result = Result + Name + ")";
				}
				else
				{
					Result = Result + DataField + ")";
				}
			}
			return Result;
		}
		
		[return: Extended]
		protected internal double GetValue()
		{
			double Result;
			// GetCalcValue combines the accumulated Total and Count according to CalcType.
			Result = Taldara.Rave.Units.RvCsData.GetCalcValue(Total, Count, CalcType);
			return Result;
		}
		
		protected internal void SetDataField(string Value)
		{
			FDataField = Value;
			Invalidate();
		}
		
		/// <summary>
		/// Moves the CalcNewData listener from the old controller to the new one. Assigning the
		/// same component again does nothing, so the listener is never added twice.
		/// </summary>
		protected internal void SetController(TRaveComponent Value)
		{
			if (!object.Equals(Value, FController))
			{
				if (FController != null)
				{
					FController.RemoveListener("CalcNewData", new TRaveListenEvent(CalcNewDataListen));
				}
				FController = Value;
				if (FController != null)
				{
					FController.AddListener("CalcNewData", new TRaveListenEvent(CalcNewDataListen));
				}
			}
		}
		
		/// <summary>
		/// Same pattern as SetController, applied to the CalcInitData listener on the initializer.
		/// </summary>
		protected internal void SetInitializer(TRaveComponent Value)
		{
			if (!object.Equals(Value, FInitializer))
			{
				if (FInitializer != null)
				{
					FInitializer.RemoveListener("CalcInitData", new TRaveListenEvent(CalcInitDataListen));
				}
				FInitializer = Value;
				if (FInitializer != null)
				{
					FInitializer.AddListener("CalcInitData", new TRaveListenEvent(CalcInitDataListen));
				}
			}
		}
		
		/// <summary>
		/// Each of the three references follows a replaced component; the casts require the
		/// replacement to have the matching type.
		/// </summary>
		protected internal override void Changing(TRaveComponent OldItem, TRaveComponent NewItem)
		{
			base.Changing(OldItem, NewItem);
			if (DataView != null && object.Equals(DataView, OldItem))
			{
				DataView = (TRaveBaseDataView)NewItem;
			}
			if (Controller != null && object.Equals(Controller, OldItem))
			{
				Controller = (TRaveComponent)NewItem;
			}
			if (Initializer != null && object.Equals(Initializer, OldItem))
			{
				Initializer = (TRaveComponent)NewItem;
			}
		}
		
		protected internal void CalcNewDataListen(TRaveComponent Speaker, object Msg)
		{
			bool CalcFlag = false;
			double Value;
			// CalcVariable reads the field from DataView and sets CalcFlag. When OnCalcValue is
			// assigned, it can replace the value before accumulation.
			Value = Taldara.Rave.Units.RvCsData.CalcVariable(this, null, DataView, DataField, 0, TRaveCalcFunction.cfNone, ref CalcFlag);
			if (FOnCalcValue != null)
			{
				FOnCalcValue.Value = Value;
				FOnCalcValue.Execute();
				Value = FOnCalcValue.Value;
			}
			// Sum, Min and Max always accumulate, while Count and Average accumulate only when
			// CalcVariable set CalcFlag. The field's text is passed along for the CountBlanks and
			// CountValue rules.
			if (CalcFlag || (CalcType != TRaveCalcType.ctCount && CalcType != TRaveCalcType.ctAverage))
			{
				Taldara.Rave.Units.RvCsData.CalcNewData(ref Total, ref Count, CalcType, CountBlanks, CountValue, Value, Taldara.Rave.Units.RvData.ProcessDataStr(this, DataView, DataField));
			}
		}
		
		protected internal void CalcInitDataListen(TRaveComponent Speaker, object Msg)
		{
			double n;
			// A message carries the seed as a boxed double, and any other boxed type throws
			// InvalidCastException when unboxed. With no message, the seed is 0.
			if (Msg != null)
			{
				n = (double)Msg;
			}
			else
			{
				n = 0;
			}
			Taldara.Rave.Units.RvCsData.CalcInitData(ref Total, ref Count, CalcType, n);
		}
		
		/// <summary>
		/// Stored data under the name ControllerBand is sent to ReadControllerBand rather than read
		/// as a property of its own.
		/// </summary>
		protected internal override void OverrideProperties(TRaveFiler Filer)
		{
			Filer.OverrideProperty("ControllerBand", new TRaveReaderProc(ReadControllerBand), null);
		}
		
		protected internal void ReadControllerBand(TRaveReader Reader)
		{
			MemberInfo PropInfo;
			// Finds the Controller property through this instance's class reference, so the reader
			// stores the ControllerBand data as Controller.
			PropInfo = Elrevia.Vcl.Units.TypInfo.GetPropInfo(TRaveComponent.ClassInfo(Elrevia.Delphi.Units.System.__nef0726f7190bd53527b35cfc(this) as TRaveCalcText.jp), "Controller");
			Reader.ReadProperty(this, PropInfo);
		}
		
		protected internal override void Print(TBaseReport Report)
		{
			if (AllowPrint())
			{
				base.Print(Report);
				// Without RunningTotal, the totals restart after every print, so each output
				// covers only the rows seen since the previous one.
				if (!RunningTotal)
				{
					CalcInitDataListen(this, null);
				}
			}
		}
		
		/// <summary>
		/// Defaults to a sum that counts blanks; in the designer the text is shown in brackets.
		/// </summary>
		public TRaveCalcText(Component AOwner) : base(AOwner)
		{
			FCalcType = TRaveCalcType.ctSum;
			FCountBlanks = true;
			if (Taldara.Rave.Units.RvDefine.InDesigner)
			{
				BracketText = true;
			}
		}
		
		/// <summary>
		/// Called to dispose of this TRaveCalcText.
		/// </summary>
		public override void Dispose()
		{
			if (!Disposed_)
			{
				base.Dispose();
				Disposed_ = true;
			}
		}
		
		[BrowsableAttribute(false)]
		public double Value
		{
			[return: Extended]
			get
			{
				return GetValue();
			}
		}
		
		[DefaultValueAttribute(((short)(1)))]
		[BrowsableAttribute(true)]
		public TRaveCalcType CalcType
		{
			get
			{
				return FCalcType;
			}
			set
			{
				FCalcType = value;
			}
			
		}
		
		[BrowsableAttribute(true)]
		public TRaveComponent Controller
		{
			get
			{
				return FController;
			}
			set
			{
				SetController(value);
			}
			
		}
		
		[DefaultValueAttribute(((short)(-1)))]
		[BrowsableAttribute(true)]
		public bool CountBlanks
		{
			get
			{
				return FCountBlanks;
			}
			set
			{
				FCountBlanks = value;
			}
			
		}
		
		[DefaultValueAttribute(((short)(0)))]
		[BrowsableAttribute(true)]
		public bool CountNulls
		{
			get
			{
				return FCountNulls;
			}
			set
			{
				FCountNulls = value;
			}
			
		}
		
		[BrowsableAttribute(true)]
		public string CountValue
		{
			get
			{
				return FCountValue;
			}
			set
			{
				FCountValue = value;
			}
			
		}
		
		[BrowsableAttribute(true)]
		public TRaveBaseDataView DataView
		{
			get
			{
				return FDataView;
			}
			set
			{
				FDataView = value;
			}
			
		}
		
		[BrowsableAttribute(true)]
		public string DataField
		{
			get
			{
				return FDataField;
			}
			set
			{
				SetDataField(value);
			}
			
		}
		
		[BrowsableAttribute(true)]
		public string DisplayFormat
		{
			get
			{
				return FDisplayFormat;
			}
			set
			{
				FDisplayFormat = value;
			}
			
		}
		
		[DefaultValueAttribute(((short)(0)))]
		[BrowsableAttribute(true)]
		public TRaveDisplayType DisplayType
		{
			get
			{
				return FDisplayType;
			}
			set
			{
				FDisplayType = value;
			}
			
		}
		
		[BrowsableAttribute(true)]
		public TRaveComponent Initializer
		{
			get
			{
				return FInitializer;
			}
			set
			{
				SetInitializer(value);
			}
			
		}
		
		[DefaultValueAttribute(((short)(0)))]
		[BrowsableAttribute(true)]
		public bool RunningTotal
		{
			get
			{
				return FRunningTotal;
			}
			set
			{
				FRunningTotal = value;
			}
			
		}
		
		[BrowsableAttribute(true)]
		public TRaveFloatEvent OnCalcValue
		{
			get
			{
				return FOnCalcValue;
			}
			set
			{
				FOnCalcValue = value;
			}
			
		}

		static TRaveCalcText()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RvCsData).TypeHandle);
		}
	}
}
