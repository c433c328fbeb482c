/*
 * Gives TCursorWrapper a class-reference object: a shared Instance whose constructor records
 * TCursorWrapper's type handle in the inherited factory field.
 */
using Elrevia.Delphi;

namespace Elrevia.Vcl
{
	public partial class TCursorWrapper
	{
		/// <summary>The class reference of TCursorWrapper.</summary>
		public class CursorWrapperFactory : DelphiClassFactory
		{
			public static readonly CursorWrapperFactory Instance = new CursorWrapperFactory();

			public CursorWrapperFactory()
			{
				FInstanceTypeHandle = typeof(TCursorWrapper).TypeHandle;
			}
		}
	}
}
