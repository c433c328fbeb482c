/*
 * A class reference for TDSBaseWrapper: one shared factory whose instance type handle names that
 * type.
 */
using Elrevia.Delphi;

namespace Elrevia.Vcl
{
	public partial class TDSBaseWrapper
	{
		/// <summary>The class reference of TDSBaseWrapper.</summary>
		public class DSBaseWrapperFactory : DelphiClassFactory
		{
			/// <summary>
			/// Code needing the class reference uses this single instance.
			/// </summary>
			public static readonly DSBaseWrapperFactory Instance = new DSBaseWrapperFactory();

			public DSBaseWrapperFactory()
			{
				FInstanceTypeHandle = typeof(TDSBaseWrapper).TypeHandle;
			}
		}
	}
}
