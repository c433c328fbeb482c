/*
 * Defines a class-reference factory nested in each of seven types: an exception, four record
 * classes, a format state and a string object. Each factory's static constructor builds one
 * sharedInstance, and its instance constructor stores the target type's handle in the inherited
 * FInstanceTypeHandle. Callers go through sharedInstance and call CreateInstance, which returns a
 * new object typed as object, so the caller must cast it. The CreateInstance overloads match the
 * constructors of the type being built.
 */
using System.Runtime.InteropServices;
using System;
using Elrevia.Delphi;

namespace Taldara.Rave
{
	[TUnitName("Taldara.Rave.RpDefine")]
	public partial class EReportPrinter : System.Exception
	{
		/// <summary>
		/// Class reference that creates EReportPrinter through each of its three constructors.
		/// </summary>
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class ReportPrinterFactory : ClassRef
		{
			/// <summary>
			/// Assigned once by the static constructor below. Each direct use of the public
			/// constructor makes another separate factory, so only this field is the shared one.
			/// </summary>
			public static ReportPrinterFactory sharedInstance;

			public ReportPrinterFactory():
				base()
			{
				// The stored handle must name the same type that CreateInstance builds, or the
				// reference and its products would disagree.
				this.FInstanceTypeHandle = typeof(Taldara.Rave.EReportPrinter).TypeHandle;
			}
			static ReportPrinterFactory()
			{
				sharedInstance = new ReportPrinterFactory();
			}
			/// <summary>
			/// The three overloads pass their arguments straight to the matching EReportPrinter
			/// constructors, so message and innerException reach the exception unchanged.
			/// </summary>
			public virtual object CreateInstance()
			{
				return new EReportPrinter();
			}
			public virtual object CreateInstance(string message)
			{
				return new EReportPrinter(message);
			}
			public virtual object CreateInstance(string message, System.Exception innerException)
			{
				return new EReportPrinter(message, innerException);
			}
		}
	}

	[TUnitName("Taldara.Rave.RpDefine")]
	public partial class TPosition
	{
		/// <summary>
		/// Class reference whose CreateInstance returns a new TPosition.
		/// </summary>
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class PositionFactory : ClassRef
		{
			public static PositionFactory sharedInstance;

			public PositionFactory():
				base()
			{
				this.FInstanceTypeHandle = typeof(Taldara.Rave.TPosition).TypeHandle;
			}
			static PositionFactory()
			{
				sharedInstance = new PositionFactory();
			}
			/// <summary>
			/// The new TPosition starts with X and Y at 0.0, the default for its double fields.
			/// </summary>
			public virtual object CreateInstance()
			{
				return new TPosition();
			}
		}
	}

	[TUnitName("Taldara.Rave.RpDefine")]
	public partial class TTab
	{
		/// <summary>
		/// Class reference whose CreateInstance returns a new TTab.
		/// </summary>
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class TabFactory : ClassRef
		{
			public static TabFactory sharedInstance;

			public TabFactory():
				base()
			{
				this.FInstanceTypeHandle = typeof(Taldara.Rave.TTab).TypeHandle;
			}
			static TabFactory()
			{
				sharedInstance = new TabFactory();
			}
			/// <summary>
			/// The new tab has every field at its default: positions 0.0, no box lines and Shade 0.
			/// </summary>
			public virtual object CreateInstance()
			{
				return new TTab();
			}
		}
	}

	[TUnitName("Taldara.Rave.RpDefine")]
	public partial class TSaveFont
	{
		/// <summary>
		/// Class reference whose CreateInstance returns a new TSaveFont.
		/// </summary>
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class SaveFontFactory : ClassRef
		{
			public static SaveFontFactory sharedInstance;

			public SaveFontFactory():
				base()
			{
				this.FInstanceTypeHandle = typeof(Taldara.Rave.TSaveFont).TypeHandle;
			}
			static SaveFontFactory()
			{
				sharedInstance = new SaveFontFactory();
			}
			public virtual object CreateInstance()
			{
				// Each new font gets its own 61-byte Name buffer from the field initializer.
				// Assign later clones the source buffer, so two fonts never share one.
				return new TSaveFont();
			}
		}
	}

	[TUnitName("Taldara.Rave.RpDefine")]
	public partial class TFormatState
	{
		/// <summary>
		/// Class reference whose CreateInstance returns a new TFormatState.
		/// </summary>
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class FormatStateFactory : ClassRef
		{
			public static FormatStateFactory sharedInstance;

			public FormatStateFactory():
				base()
			{
				this.FInstanceTypeHandle = typeof(Taldara.Rave.TFormatState).TypeHandle;
			}
			static FormatStateFactory()
			{
				sharedInstance = new FormatStateFactory();
			}
			public virtual object CreateInstance()
			{
				// Like the other products, the object comes back as object and must be cast to
				// TFormatState by the caller.
				return new TFormatState();
			}
		}
	}

	[TUnitName("Taldara.Rave.RpDefine")]
	public partial class TLineList
	{
		/// <summary>
		/// Class reference whose CreateInstance returns a new TLineList.
		/// </summary>
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class LineListFactory : ClassRef
		{
			public static LineListFactory sharedInstance;

			public LineListFactory():
				base()
			{
				this.FInstanceTypeHandle = typeof(Taldara.Rave.TLineList).TypeHandle;
			}
			static LineListFactory()
			{
				sharedInstance = new LineListFactory();
			}
			public virtual object CreateInstance()
			{
				// The new segment has P1, P2 and C1 at 0.0 and Width 0 until the caller fills them
				// in.
				return new TLineList();
			}
		}
	}

	[TUnitName("Taldara.Rave.RpDefine")]
	public partial class TRPStringObject
	{
		/// <summary>
		/// Class reference that builds a TRPStringObject from an initial string.
		/// </summary>
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class StringObjectFactory : ClassRef
		{
			public static StringObjectFactory sharedInstance;

			public StringObjectFactory():
				base()
			{
				this.FInstanceTypeHandle = typeof(Taldara.Rave.TRPStringObject).TypeHandle;
			}
			static StringObjectFactory()
			{
				sharedInstance = new StringObjectFactory();
			}
			/// <summary>
			/// Unlike the other factories this one has no parameterless CreateInstance, so every
			/// TRPStringObject it builds starts from InitValue.
			/// </summary>
			public virtual object CreateInstance(string InitValue)
			{
				return new TRPStringObject(InitValue);
			}
		}
	}
}
