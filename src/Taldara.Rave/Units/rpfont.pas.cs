/*
 * Creates a shared TRPFontManager and a TCriticalSection when the class is first initialized, and
 * frees both in Finalization. The static constructor forces its dependencies' class constructors
 * first, hands Finalization to System as a _FinalizeHandler, and only then calls
 * InitializeResources.
 */
using System.Runtime.CompilerServices;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;
using Elrevia.Delphi.Units;
using Elrevia.Delphi;
using Elrevia.Delphi.Types;

namespace Taldara.Rave.Units
{
	public sealed class RpFont
	{
		public const ushort BaseSize = (ushort) 600;
		/// <summary>
		/// Set by InitializeResources and set back to null by FreeAndNil in Finalization.
		/// </summary>
		public static TRPFontManager FontManager;
		internal static TCriticalSection CriticalSection;
		static RpFont()
		{
			RuntimeHelpers.RunClassConstructor(typeof(RpFont).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RpDefine).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.SyncObjs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.SysUtils).TypeHandle);
			Elrevia.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new Elrevia.Delphi._FinalizeHandler(Finalization));
			InitializeResources();
		}
		
		#region Implementation

		public static void Finalization()
		{
			object __temp1;
			__temp1 = FontManager;
			// The font manager is freed before the critical section, the reverse of the creation
			// order in InitializeResources. Each field goes through an object temporary because
			// FreeAndNil takes its argument by ref.
			Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref __temp1);
			FontManager = (Taldara.Rave.TRPFontManager) __temp1;
			object __temp2;
			__temp2 = CriticalSection;
			Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref __temp2);
			CriticalSection = (Elrevia.Vcl.TCriticalSection) __temp2;
		}
		
		/// <summary>
		/// Runs from the static constructor and assigns new instances to both fields without
		/// checking for existing ones.
		/// </summary>
		public static void InitializeResources()
		{
			CriticalSection = new TCriticalSection();
			FontManager = new TRPFontManager();
		}

		private class FontRegistry
		{
			private Taldara.Rave.TRPBaseFontHandler TRPBaseFontHandler;
			private Taldara.Rave.TRPTrueTypeFontHandler TRPTrueTypeFontHandler;
			private Taldara.Rave.TRPNonProportionalFontHandler TRPNonProportionalFontHandler;
			private Taldara.Rave.TRPFontManager TRPFontManager;
		}
		#endregion
		

	}
}
