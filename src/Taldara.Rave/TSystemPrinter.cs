/*
 * TSystemPrinter holds a set of print settings (copies, page range, margins, scaling, units,
 * status text, duplex and more) and copies them onto a TBaseReport when InitPrinter is called. Its
 * setters keep linked values consistent: the tab shade is clamped, and the units and the units
 * factor are each derived from the other. The status text list is created in the constructor,
 * owned by the instance and freed once by Dispose. Persistence, class-reference and object members
 * forward to TPersistentHelper and TObjectHelper, and the nested PrinterClass is the class
 * reference that can create new instances.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Delphi.System;
using Elrevia.Delphi.SysUtils;
using Elrevia.Delphi.Classes;
using Elrevia.Vcl.Design.DesignEditors;
using Elrevia.Vcl.Design.ComponentDesigner;
using Elrevia.Vcl.Types;
using Elrevia.Vcl.Forms;
using Elrevia.Vcl.Menus;
using Elrevia.Vcl.ExtCtrls;
using Elrevia.Vcl.StdCtrls;
using Elrevia.Vcl.Dialogs;
using Elrevia.Vcl.Consts;
using Elrevia.Vcl.MConv;
using Elrevia.Vcl.SysConst;
using Elrevia.Vcl.FileCtrl;
using Elrevia.Vcl.Controls;
using Elrevia.Vcl.Clipbrd;
using Elrevia.Vcl.Printers;
using Elrevia.Vcl.ComCtrls;
using Taldara.Rave.Units;

namespace Taldara.Rave
{
	[TUnitName("Taldara.Rave.RpSystem")]
	public partial class TSystemPrinter : MarshalByRefObject, IDisposable, Elrevia.Vcl.IPersistent
	{
		protected internal void SetStatusText(Elrevia.Vcl.TStrings Value)
		{
			// Assign is called on the existing list instead of storing Value, so the field keeps
			// pointing at the list created in the constructor, which Dispose later frees.
			FStatusText.Assign(Value);
		}

		protected internal void SetTabShade(int Value)
		{
			// Clamps the shade to the range 0..100: for example 150 is stored as 100, -5 as 0, and
			// 40 is kept as 40.
			if (Value >= 100)
			{
				FTabShade = 100;
			}
			else if (Value <= 0)
			{
				FTabShade = 0;
			}
			else
			{
				FTabShade = Value;
			}
		}

		protected internal void SetUnits(TPrintUnits Value)
		{
			// Keeps the unit and its factor in step: unMM gives 25.4 and unPoint gives 72. No case
			// handles unUser, so choosing it leaves the current factor unchanged.
			FUnits = Value;
			switch (FUnits)
			{
				case TPrintUnits.unInch:
					FUnitsFactor = 1;
					break;
				case TPrintUnits.unMM:
					FUnitsFactor = 25.4;
					break;
				case TPrintUnits.unCM:
					FUnitsFactor = 2.54;
					break;
				case TPrintUnits.unPoint:
					FUnitsFactor = 72.0;
					break;
			}
		}

		/// <summary>
		/// The reverse of SetUnits: it stores the factor and picks the matching unit. A value of
		/// zero or less is ignored, and then neither field changes.
		/// </summary>
		protected internal void SetUnitsFactor(double Value)
		{
			double[] vUnitsConst = new double[4];
			if (Value > 0)
			{
				FUnitsFactor = Value;
				vUnitsConst[0] = 1;
				vUnitsConst[1] = 25.4;
				vUnitsConst[2] = 2.54;
				vUnitsConst[3] = 72.0;
				// Uses exact floating-point equality, so only the literal constants match: 2.54
				// gives unCM, while 10 or 2.5400001 gives unUser.
				if (FUnitsFactor == vUnitsConst[0])
				{
					FUnits = TPrintUnits.unInch;
				}
				else if (FUnitsFactor == vUnitsConst[1])
				{
					FUnits = TPrintUnits.unMM;
				}
				else if (FUnitsFactor == vUnitsConst[2])
				{
					FUnits = TPrintUnits.unCM;
				}
				else if (FUnitsFactor == vUnitsConst[3])
				{
					FUnits = TPrintUnits.unPoint;
				}
				else
				{
					FUnits = TPrintUnits.unUser;
				}
			}
		}

		/// <summary>
		/// Sets the defaults, which match the DefaultValue attributes on the properties: one copy,
		/// pages 1 to 9999, 6 lines per inch, zero margins, 100 percent scale, and inches with
		/// factor 1.
		/// </summary>
		public TSystemPrinter() : base()
		{
			Elrevia.Vcl.TPersistentHelper.Create(this);
			FCopies = 1;
			FFirstPage = 1;
			FLastPage = 9999;
			FLineHeightMethod = TLineHeightMethod.lhmFont;
			FLinesPerInch = 6;
			FMarginBottom = 0.0;
			FMarginLeft = 0.0;
			FMarginRight = 0.0;
			FMarginTop = 0.0;
			FOrientation = TOrientation.poPortrait;
			FScaleX = 100.0;
			FScaleY = 100.0;
			FStatusFormat = RpDefine.Trans("Printing page %p");
			// The instance owns this list: SetStatusText copies into it and Dispose frees it.
			FStatusText = new Elrevia.Vcl.TStringList();
			FTabShade = 0;
			FTextBKMode = TBKMode.bkTransparent;
			FTitle = RpDefine.Trans("Rave Report");
			FUnits = TPrintUnits.unInch;
			FUnitsFactor = 1;
			FCollate = false;
			FDuplex = TDuplex.dupSimplex;
		}

		public virtual void Dispose()
		{
			// The Disposed_ flag makes repeated calls do nothing, so the list is freed at most
			// once.
			if (!Disposed_)
			{
				object vStatusText;
				// The list is passed by ref through a local of type object, which is the type
				// FreeAndNil takes. The field is then reassigned from that local, so it holds
				// whatever the call leaves there.
				vStatusText = FStatusText;
				Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref vStatusText);
				FStatusText = vStatusText as Elrevia.Vcl.TStrings;
				Disposed_ = true;
			}
		}

		/// <summary>
		/// Pushes every stored setting onto the report. Call it before the report uses these
		/// values, because later changes to this object are not forwarded.
		/// </summary>
		public void InitPrinter(TBaseReport BaseReport)
		{
			
			BaseReport.Copies = FCopies;
			BaseReport.FirstPage = FFirstPage;
			BaseReport.LastPage = FLastPage;
			BaseReport.LineHeightMethod = FLineHeightMethod;
			BaseReport.LinesPerInch = FLinesPerInch;
			BaseReport.MarginBottom = FMarginBottom;
			BaseReport.MarginLeft = FMarginLeft;
			BaseReport.MarginRight = FMarginRight;
			BaseReport.MarginTop = FMarginTop;
			BaseReport.Orientation = FOrientation;
			BaseReport.ScaleX = FScaleX;
			BaseReport.ScaleY = FScaleY;
			BaseReport.StatusFormat = FStatusFormat;
			// Hands over the reference to this object's own list, not a copy made here.
			BaseReport.StatusText = FStatusText;
			BaseReport.TabShade = FTabShade;
			BaseReport.TextBKMode = FTextBKMode;
			BaseReport.Title = FTitle;
			BaseReport.Units = FUnits;
			// For named units only Units is sent. The factor is sent only for user units, where it
			// cannot be derived from the unit, the same rule SetUnits follows here.
			if (FUnits == TPrintUnits.unUser)
			{
				BaseReport.UnitsFactor = FUnitsFactor;
			}
			// Collate and Duplex are applied when there is no current device, or when that device
			// reports a valid printer. Otherwise the report keeps its own values for both.
			if ((RpDevice.RPDev() == null) || (!RpDevice.RPDev().InvalidPrinter()))
			{
				BaseReport.Collate = FCollate;
				BaseReport.Duplex = FDuplex;
			}
		}

		/// <summary>
		/// Number of copies to print
		/// </summary>
		[Browsable(true)]
		[DefaultValue(1)]
		public int Copies
		{
			get { int result = FCopies; return result; }
			set { FCopies = value; }
		}

		/// <summary>
		/// Set Collate to TRUE if you want printed outupt to be collated.
		/// </summary>
		[DefaultValue((short)0)]
		[Browsable(true)]
		public bool Collate
		{
			get { bool result = FCollate; return result; }
			set { FCollate = value; }
		}

		/// <summary>
		/// Set Duplex duplex to print on both sides
		/// </summary>
		[Browsable(true)]
		[DefaultValue((short)0)]
		public TDuplex Duplex
		{
			get { TDuplex result = FDuplex; return result; }
			set { FDuplex = value; }
		}

		/// <summary>
		/// First page to print
		/// </summary>
		[DefaultValue(1)]
		[Browsable(true)]
		public int FirstPage
		{
			get { int result = FFirstPage; return result; }
			// The page range setters store values without checks, so FirstPage may be set higher
			// than LastPage here.
			set { FFirstPage = value; }
		}

		/// <summary>
		/// Last page to print
		/// </summary>
		[DefaultValue(9999)]
		[Browsable(true)]
		public int LastPage
		{
			get { int result = FLastPage; return result; }
			set { FLastPage = value; }
		}

		/// <summary>
		/// Linehight Method
		/// </summary>
		[Browsable(true)]
		[DefaultValue((short)1)]
		public TLineHeightMethod LineHeightMethod
		{
			get { TLineHeightMethod result = FLineHeightMethod; return result; }
			set { FLineHeightMethod = value; }
		}

		/// <summary>
		/// Lines per inch for text
		/// </summary>
		[Browsable(true)]
		[DefaultValue(6)]
		public int LinesPerInch
		{
			get { int result = FLinesPerInch; return result; }
			set { FLinesPerInch = value; }
		}

		/// <summary>
		/// Page bottom margin
		/// </summary>
		[Browsable(true)]
		public double MarginBottom
		{
			get { double result = FMarginBottom; return result; }
			set { FMarginBottom = value; }
		}

		/// <summary>
		/// Page left margin
		/// </summary>
		[Browsable(true)]
		public double MarginLeft
		{
			get { double result = FMarginLeft; return result; }
			set { FMarginLeft = value; }
		}

		/// <summary>
		/// Margin right margin
		/// </summary>
		[Browsable(true)]
		public double MarginRight
		{
			get { double result = FMarginRight; return result; }
			set { FMarginRight = value; }
		}

		/// <summary>
		/// Page top margin
		/// </summary>
		[Browsable(true)]
		public double MarginTop
		{
			get { double result = FMarginTop; return result; }
			set { FMarginTop = value; }
		}

		/// <summary>
		/// Orientation of page
		/// </summary>
		[Browsable(true)]
		[DefaultValue((short)0)]
		public TOrientation Orientation
		{
			get { TOrientation result = FOrientation; return result; }
			set { FOrientation = value; }
		}

		/// <summary>
		/// Horizontal print scale
		/// </summary>
		[Browsable(true)]
		public double ScaleX
		{
			get { double result = FScaleX; return result; }
			set { FScaleX = value; }
		}

		/// <summary>
		/// Vertical print scale
		/// </summary>
		[Browsable(true)]
		public double ScaleY
		{
			get { double result = FScaleY; return result; }
			set { FScaleY = value; }
		}

		/// <summary>
		/// Status format line
		/// </summary>
		[Browsable(true)]
		public string StatusFormat
		{
			get { string result = FStatusFormat; return result; }
			set { FStatusFormat = value; }
		}

		/// <summary>
		/// Status Text
		/// </summary>
		[Browsable(true)]
		public Elrevia.Vcl.TStrings StatusText
		{
			get { Elrevia.Vcl.TStrings result = FStatusText; return result; }
			// Goes through SetStatusText, so the owned list is filled with a copy of the assigned
			// contents and is not replaced.
			set { SetStatusText(value); }
		}

		/// <summary>
		/// Tabbed Shade
		/// </summary>
		[DefaultValue(0)]
		[Browsable(true)]
		public int TabShade
		{
			get { int result = FTabShade; return result; }
			// Goes through SetTabShade, so values outside 0..100 are clamped.
			set { SetTabShade(value); }
		}

		/// <summary>
		/// Background mixing for print
		/// </summary>
		[Browsable(true)]
		[DefaultValue((short)0)]
		public TBKMode TextBKMode
		{
			get { TBKMode result = FTextBKMode; return result; }
			set { FTextBKMode = value; }
		}

		/// <summary>
		/// Document Title
		/// </summary>
		[Browsable(true)]
		public string Title
		{
			get { string result = FTitle; return result; }
			set { FTitle = value; }
		}

		/// <summary>
		/// Print Units
		/// </summary>
		[Browsable(true)]
		[DefaultValue((short)0)]
		public TPrintUnits Units
		{
			get { TPrintUnits result = FUnits; return result; }
			// Setting Units also updates UnitsFactor unless the new unit is unUser.
			set { SetUnits(value); }
		}

		/// <summary>
		/// Print Units Factor
		/// </summary>
		[Browsable(true)]
		public double UnitsFactor
		{
			get { double result = FUnitsFactor; return result; }
			// Setting UnitsFactor also changes Units, and values of zero or less are ignored.
			set { SetUnitsFactor(value); }
		}

		protected internal virtual void AssignTo(System.MarshalByRefObject Dest)
		{
			Elrevia.Vcl.TPersistentHelper.AssignTo(this, Dest);
		}

		/// <summary>
		/// The explicit interface members forward to the protected virtual versions, so a subclass
		/// that overrides those also changes what callers through IPersistent get.
		/// </summary>
		void Elrevia.Vcl.IPersistent.AssignTo(System.MarshalByRefObject Dest)
		{
			this.AssignTo(Dest);
		}

		protected internal virtual void DefineProperties(Elrevia.Vcl.TFiler Filer)
		{
			Elrevia.Vcl.TPersistentHelper.DefineProperties(this, Filer);
		}
		
		void Elrevia.Vcl.IPersistent.DefineProperties(Elrevia.Vcl.TFiler Filer)
		{
			this.DefineProperties(Filer);
		}
		
		protected internal virtual System.MarshalByRefObject GetOwner()
		{
			return Elrevia.Vcl.TPersistentHelper.GetOwner(this);
		}
		
		System.MarshalByRefObject Elrevia.Vcl.IPersistent.GetOwner()
		{
			return this.GetOwner();
		}
		
		/// <summary>
		/// Delegates copying from Source to TPersistentHelper, which decides what is transferred.
		/// </summary>
		public virtual void Assign(System.MarshalByRefObject Source)
		{
			Elrevia.Vcl.TPersistentHelper.Assign(this, Source);
		}
		
		public virtual string GetNamePath()
		{
			return Elrevia.Vcl.TPersistentHelper.GetNamePath(this);
		}
		
		public virtual Elrevia.Vcl.IDesignerNotify GetRootDesigner()
		{
			return Elrevia.Vcl.TPersistentHelper.GetRootDesigner(this);
		}
		
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		
		[return: TAliasType(typeof(ClassRef))]
		public ClassRef ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		
		/// <summary>
		/// The class-level queries below take the class reference as an explicit Self parameter and
		/// pass it to TObjectHelper.
		/// </summary>
		[TMethod(4u)]
		public static string ClassName(PrinterClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		
		[TMethod(4u)]
		public static bool ClassNameIs(PrinterClass Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[return: TAliasType(typeof(ClassRef))]
		[TMethod(4u)]
		public static ClassRef ClassParent(PrinterClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		
		[TMethod(4u)]
		public static Type ClassInfo(PrinterClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		
		[TMethod(4u)]
		public static bool InheritsFrom(PrinterClass Self, ClassRef AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(PrinterClass Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		
		[TMethod(4u)]
		public static string MethodName(PrinterClass Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		
		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class PrinterClass : ClassRef
		{
			public PrinterClass() : base()
			{
				this.FInstanceTypeHandle = typeof(TSystemPrinter).TypeHandle;
			}
			
			static PrinterClass()
			{
				// Stores one shared PrinterClass in sv. It then forces the static constructor of
				// TSystemPrinter to run, so that setup is done before the class reference is used.
				sv = new PrinterClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSystemPrinter).TypeHandle);
			}
			
			public virtual object CreateInstance()
			{
				// Each call builds a fresh printer that has the constructor defaults.
				return new TSystemPrinter();
			}
		}
		
		static TSystemPrinter()
		{
			// Forces the static constructor of the RpSystem unit to run before this class is first
			// used, so any setup in that unit is already done.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RpSystem).TypeHandle);
		}
	}
}
