/*
 * Class-ref for TADONETConnector: a shared instance holds the connector's type handle and a link
 * to the TCustomADONETConnector class-ref, and CreateInstance builds a connector for an owner.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using System;
using Elrevia.Delphi;

namespace Elrevia.Vcl
{
	[TUnitName("Elrevia.Vcl.ADONETDb")]
	public partial class TADONETConnector : TCustomADONETConnector
	{
	
		[ComVisible(false), CLSCompliant(false)]
		public new partial class TADONETConnectorClass : TCustomADONETConnector.TCustomADONETConnectorClass
		{
			/// <summary>
			/// Records TADONETConnector's type handle and uses the TCustomADONETConnector
			/// class-ref's shared instance as parent.
			/// </summary>
			public TADONETConnectorClass()
			{
				FInstanceTypeHandle = typeof(TADONETConnector).TypeHandle;
				FClassParent = TCustomADONETConnector.TCustomADONETConnectorClass.FLazyAllocatedSingleton;
			}

			/// <summary>
			/// Fills the shared instance, then forces TADONETConnector's static constructor to run.
			/// </summary>
			static TADONETConnectorClass()
			{
				TADONETConnector.TADONETConnectorClass.FLazyAllocatedSingleton = new TADONETConnector.TADONETConnectorClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TADONETConnector).TypeHandle);
			}
			
			public override object CreateInstance(Component AOwner)
			{
				return new TADONETConnector(AOwner);
			}
		}
		
	}
}
