/*
 * Defines class-reference objects for TRPFontManager and TRPNonProportionalFontHandler. Each
 * records the type handle of the class it builds and keeps one shared instance, created in its
 * static constructor. Each creates new objects through CreateInstance. The handler factory also
 * sets a parent class reference and passes the given TFont on to the handler's constructor.
 */
using Elrevia.Vcl;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using System;

namespace Taldara.Rave
{
	[TUnitName("Taldara.Rave.RpFont")]
	public partial class TRPFontManager : IDisposable
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class FontManagerClass : ClassRef
		{
			public static FontManagerClass sharedInstance;

			public FontManagerClass():
				base()
			{
				this.FInstanceTypeHandle = typeof(Taldara.Rave.TRPFontManager).TypeHandle;
			}
			static FontManagerClass()
			{
				sharedInstance = new FontManagerClass();
			}
			public virtual object CreateInstance()
			{
				return new TRPFontManager();
			}
		}
	}

	[TUnitName("Taldara.Rave.RpFont")]
	public partial class TRPNonProportionalFontHandler : TRPBaseFontHandler
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class NonProportionalFontHandlerFactory : TRPBaseFontHandler.BaseFontHandlerClass
		{
			public static NonProportionalFontHandlerFactory sharedInstance;

			public NonProportionalFontHandlerFactory():
				base()
			{
				this.FInstanceTypeHandle = typeof(Taldara.Rave.TRPNonProportionalFontHandler).TypeHandle;
				this.FClassParent = TRPBaseFontHandler.BaseFontHandlerClass.ry;
			}
			static NonProportionalFontHandlerFactory()
			{
				sharedInstance = new NonProportionalFontHandlerFactory();
			}
			/// <summary>
			/// Overrides the base font-taking CreateInstance, so a caller holding only the base
			/// class reference still gets a non-proportional handler built on the supplied font.
			/// </summary>
			public override object CreateInstance(TFont Font)
			{
				return new TRPNonProportionalFontHandler(Font);
			}
		}
	}
}
