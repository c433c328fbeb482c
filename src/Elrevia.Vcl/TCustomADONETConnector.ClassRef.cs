/*
 * Class-ref for TCustomADONETConnector: a shared instance records the connector's type handle and
 * links to the TCustomConnector class-ref, and CreateInstance builds a connector for a given
 * owner.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using Elrevia.Vcl.Units;
using System;
using Elrevia.Delphi;

namespace Elrevia.Vcl
{
	[TUnitName("Elrevia.Vcl.ADONETDb")]
	public partial class TCustomADONETConnector : TCustomConnector
	{
	
		[ComVisible(false), CLSCompliant(false)]
		public new partial class TCustomADONETConnectorClass : TCustomConnector.TCustomConnectorClass
		{
			/// <summary>
			/// Uses the TCustomConnector class-ref's shared instance as parent; the
			/// TADONETConnector class-ref in turn uses this one.
			/// </summary>
			public TCustomADONETConnectorClass()
			{
				FInstanceTypeHandle = typeof(TCustomADONETConnector).TypeHandle;
				FClassParent = TCustomConnector.TCustomConnectorClass.FLazyAllocatedSingleton;
			}

			/// <summary>
			/// Creates the shared instance before forcing TCustomADONETConnector's static
			/// constructor.
			/// </summary>
			static TCustomADONETConnectorClass()
			{
				TCustomADONETConnector.TCustomADONETConnectorClass.FLazyAllocatedSingleton = new TCustomADONETConnector.TCustomADONETConnectorClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TCustomADONETConnector).TypeHandle);
			}
			
			public override object CreateInstance(Component AOwner)
			{
				return new TCustomADONETConnector(AOwner);
			}
		}
		
	}
}
