/*
 * Defines an exception type that pairs Delphi-style creation and object-helper methods with a
 * standard .NET Exception. Each static Create variant takes the factory passed as Self and hands
 * the message, format arguments and help context to ExceptionHelper. It returns the built
 * exception rather than throwing it. The other members forward to TObjectHelper, either for this
 * instance or for Self. The static constructor makes sure the RpDefine unit has been initialized
 * before this type is used.
 */
#pragma warning disable 109, 114, 219, 642, 649, 659, 660, 661, 824
using Elrevia.Delphi;
using Elrevia.Delphi.Classes;
using Elrevia.Delphi.Consts;
using Elrevia.Delphi.Literals;
using Elrevia.Delphi.SysUtils;
using Elrevia.Vcl;
using System;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Taldara.Rave
{
	[TUnitName("Taldara.Rave.RpDefine")]
	public partial class EReportPrinter : Exception
	{
		/// <summary>
		/// Returns the exception built from Msg formatted with Args; the caller still has to throw
		/// it.
		/// </summary>
		static public Exception CreateFmt(ReportPrinterFactory Self, [In]string Msg, [In]params object[] Args)
		{
			return ExceptionHelper.CreateFmt(Self, Msg, Args);
		}
		/// <summary>
		/// AHelpContext is passed on unchanged together with the unformatted message.
		/// </summary>
		static public Exception CreateHelp(ReportPrinterFactory Self, [In]string Msg, int AHelpContext)
		{
			return ExceptionHelper.CreateHelp(Self, Msg, AHelpContext);
		}
		static public Exception CreateFmtHelp(ReportPrinterFactory Self, [In]string Msg, [In]object[] Args, int AHelpContext)
		{
			return ExceptionHelper.CreateFmtHelp(Self, Msg, Args, AHelpContext);
		}
		static public Exception CreateRes(ReportPrinterFactory Self, [In]string Msg)
		{
			return ExceptionHelper.CreateRes(Self, Msg);
		}
		static public Exception CreateResFmt(ReportPrinterFactory Self, [In]string Msg, [In]params object[] Args)
		{
			return ExceptionHelper.CreateResFmt(Self, Msg, Args);
		}
		/// <summary>
		/// Forwards to TObjectHelper for this instance; it adds no logic of its own.
		/// </summary>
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
		/// The class queries take the factory as Self rather than an instance, so they need no
		/// exception object to call them.
		/// </summary>
		static public string ClassName(ReportPrinterFactory Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		static public bool ClassNameIs(ReportPrinterFactory Self, [In]string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		[return: TAliasType(typeof(ClassRef))]
		static public ClassRef ClassParent(ReportPrinterFactory Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		static public Type ClassInfo(ReportPrinterFactory Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		static public bool InheritsFrom(ReportPrinterFactory Self, ClassRef AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		static public MemberInfo MethodAddress(ReportPrinterFactory Self, [In]string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		static public string MethodName(ReportPrinterFactory Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		public object FieldAddress([In]string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		#region Constructors / Destructors
		/// <summary>
		/// RunClassConstructor runs the RpDefine unit's static constructor at most once, so the
		/// unit is set up before any member here is used; later calls have no effect.
		/// </summary>
		static EReportPrinter()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RpDefine).TypeHandle);
		}
		/// <summary>
		/// The three constructors mirror those of Exception and add no state.
		/// </summary>
		public EReportPrinter()
			: base()
		{
		}
		public EReportPrinter(string message)
			: base(message)
		{
		}
		public EReportPrinter(string message, Exception innerException)
			: base(message, innerException)
		{
		}
		#endregion
	}
}
#pragma warning restore 109, 114, 219, 642, 649, 659, 660, 661, 824
