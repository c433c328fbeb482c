/*
 * Holds three public static fields shared across the program and forces two types to initialize on
 * first use.
 */
using System.Runtime.CompilerServices;

namespace untVars.Units
{
	public sealed class untVars
	{
		/// <summary>
		/// Never assigned here, so they start null, false and null.
		/// </summary>
		public static string bits;
		public static bool ImprimirEmPDF;
		public static string ArquivoEventoImpressao;
		static untVars()
		{
			// Unit Initialization
			RuntimeHelpers.RunClassConstructor(typeof(untVars).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Windows).TypeHandle);
			Initialize();
		}
		
		public static void Initialize()
		{
		}
	}
}
