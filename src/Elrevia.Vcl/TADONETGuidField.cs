/*
 * Class-ref for TADONETGuidField: a shared instance holds the field's type handle and its
 * TADONETField parent class-ref, and CreateInstance returns a new field for the given owner.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using System;
using Elrevia.Delphi;


namespace Elrevia.Vcl
{
	[TUnitName("Elrevia.Vcl.ADONETDb")]
	public partial class TADONETGuidField : TADONETField
	{
		
		[ComVisible(false), CLSCompliant(false)]
		public new partial class TADONETGuidFieldClass : TADONETField.TADONETFieldClass
		{

			/// <summary>
			/// Links this class-ref to TADONETGuidField and to the TADONETField class-ref's shared
			/// instance.
			/// </summary>
			public TADONETGuidFieldClass()
			{
				FInstanceTypeHandle = typeof(TADONETGuidField).TypeHandle;
				FClassParent = TADONETField.TADONETFieldClass.FLazyAllocatedSingleton;
			}

			/// <summary>
			/// Creates the shared instance before forcing TADONETGuidField's static constructor.
			/// </summary>
			static TADONETGuidFieldClass()
			{
				TADONETGuidField.TADONETGuidFieldClass.FLazyAllocatedSingleton = new TADONETGuidField.TADONETGuidFieldClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TADONETGuidField).TypeHandle);
			}

			public override object CreateInstance(Component AOwner)
			{
				return new TADONETGuidField(AOwner);
			}

		}

	}
}
