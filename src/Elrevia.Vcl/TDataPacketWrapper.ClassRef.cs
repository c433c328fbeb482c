/*
 * A class reference for TDataPacketWrapper: one shared factory whose instance type handle names
 * that type.
 */
using Elrevia.Delphi;

namespace Elrevia.Vcl
{
	public partial class TDataPacketWrapper
	{
		/// <summary>The class reference of TDataPacketWrapper.</summary>
		public class DataPacketWrapperFactory : DelphiClassFactory
		{
			public static readonly DataPacketWrapperFactory Instance = new DataPacketWrapperFactory();

			public DataPacketWrapperFactory()
			{
				// This handle is what ties the factory to TDataPacketWrapper.
				FInstanceTypeHandle = typeof(TDataPacketWrapper).TypeHandle;
			}
		}
	}
}
