/*
 * Class-ref for TListConnector: a shared instance records its type handle and takes the
 * TCustomListConnector class-ref as parent, and CreateInstance returns a new connector for the
 * given owner.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Elrevia.Vcl.Units;
using Elrevia.Delphi;

namespace Elrevia.Vcl
{
	[TUnitName("Elrevia.Vcl.ADONETDb")]
	public partial class TListConnector : TCustomListConnector
	{
		
		[ComVisible(false), CLSCompliant(false)]
		public new partial class TListConnectorClass : TCustomListConnectorClass
		{
			/// <summary>
			/// Parent is the list-connector class-ref's shared instance, one level below
			/// TCustomConnector.
			/// </summary>
			public TListConnectorClass()
			{
				FInstanceTypeHandle = typeof(TListConnector).TypeHandle;
				FClassParent = TCustomListConnector.TCustomListConnectorClass.FLazyAllocatedSingleton;
			}

			/// <summary>
			/// Creates the shared instance before forcing TListConnector's static constructor.
			/// </summary>
			static TListConnectorClass()
			{
				TListConnector.TListConnectorClass.FLazyAllocatedSingleton = new TListConnector.TListConnectorClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TListConnector).TypeHandle);
			}
			
			public override object CreateInstance(Component AOwner)
			{
				return new TListConnector(AOwner);
			}
		}
		
	}
}
