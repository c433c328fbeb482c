/*
 * Gives TAggCursor a class-reference object: one shared Instance whose constructor records
 * TAggCursor's type handle in FInstanceTypeHandle.
 */
using Elrevia.Delphi;

namespace Elrevia.Vcl
{
	public partial class TAggCursor
	{
		/// <summary>The class reference of TAggCursor.</summary>
		public class AggCursorFactory : DelphiClassFactory
		{
			public static readonly AggCursorFactory Instance = new AggCursorFactory();

			public AggCursorFactory()
			{
				FInstanceTypeHandle = typeof(TAggCursor).TypeHandle;
			}
		}
	}
}
