/*
 * Class-ref for the abstract TCustomConnector dataset: a shared instance records the type handle
 * and links to the TDataSet class-ref, and it supplies the CreateInstance that connector
 * class-refs override.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using System;
using Elrevia.Delphi;

namespace Elrevia.Vcl
{
	[TUnitName("Elrevia.Vcl.ADONETDb")]
	public abstract partial class TCustomConnector : TDataSet
	{
	
		[ComVisible(false), CLSCompliant(false)]
		public new partial class TCustomConnectorClass : TDataSet.TDataSetClass
		{
			/// <summary>
			/// Parent here is the TDataSet class-ref's DataSetClassRef rather than a
			/// shared-instance field.
			/// </summary>
			public TCustomConnectorClass()
			{
				FInstanceTypeHandle = typeof(TCustomConnector).TypeHandle;
				FClassParent = TDataSet.TDataSetClass.DataSetClassRef;
			}

			static TCustomConnectorClass()
			{
				TCustomConnector.TCustomConnectorClass.FLazyAllocatedSingleton = new TCustomConnector.TCustomConnectorClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TCustomConnector).TypeHandle);
			}

			/// <summary>
			/// The type is abstract, so this base returns null; derived class-refs override it to
			/// build their own type.
			/// </summary>
			public virtual object CreateInstance(Component AOwner)
			{
				object Result = null;
				return Result;
			}
		}
		
	}
}
