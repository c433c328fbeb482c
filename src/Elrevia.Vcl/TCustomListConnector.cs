/*
 * Class-ref for TCustomListConnector: a shared instance records the connector's type handle and
 * links to the TCustomConnector class-ref, and CreateInstance builds a connector for a given
 * owner.
 */
using System;
using Elrevia.Vcl.Units;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl
{
	[TUnitName("Elrevia.Vcl.ADONETDb")]
	public partial class TCustomListConnector : TCustomConnector
	{
		
		[ComVisible(false), CLSCompliant(false)]
		public new partial class TCustomListConnectorClass : TCustomConnectorClass
		{
			/// <summary>
			/// Links to the TCustomConnector class-ref's shared instance; the TListConnector
			/// class-ref uses this one as parent.
			/// </summary>
			public TCustomListConnectorClass()
			{
				FInstanceTypeHandle = typeof(TCustomListConnector).TypeHandle;
				FClassParent = TCustomConnector.TCustomConnectorClass.FLazyAllocatedSingleton;
			}

			/// <summary>
			/// Stores the shared instance, then forces TCustomListConnector's static constructor to
			/// run.
			/// </summary>
			static TCustomListConnectorClass()
			{
				TCustomListConnector.TCustomListConnectorClass.FLazyAllocatedSingleton = new TCustomListConnector.TCustomListConnectorClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TCustomListConnector).TypeHandle);
			}
			
			public override object CreateInstance(Component AOwner)
			{
				return new TCustomListConnector(AOwner);
			}
		}
		
	}
}
