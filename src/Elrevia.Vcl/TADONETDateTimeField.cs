/*
 * Class-ref for TADONETDateTimeField: a shared instance records the field's type handle and its
 * TADONETField parent class-ref, and CreateInstance builds a new field for the given owner.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using System;
using Elrevia.Delphi;


namespace Elrevia.Vcl
{
	[TUnitName("Elrevia.Vcl.ADONETDb")]
	public partial class TADONETDateTimeField : TADONETField
	{
		
		[ComVisible(false), CLSCompliant(false)]
		public new partial class TADONETDateTimeFieldClass : TADONETField.TADONETFieldClass
		{

			/// <summary>
			/// Links this class-ref to TADONETDateTimeField and to the TADONETField class-ref's
			/// shared instance.
			/// </summary>
			public TADONETDateTimeFieldClass()
			{
				FInstanceTypeHandle = typeof(TADONETDateTimeField).TypeHandle;
				FClassParent = TADONETField.TADONETFieldClass.FLazyAllocatedSingleton;
			}

			/// <summary>
			/// Sets the shared instance first, then forces TADONETDateTimeField's static
			/// constructor to run.
			/// </summary>
			static TADONETDateTimeFieldClass()
			{
				TADONETDateTimeField.TADONETDateTimeFieldClass.FLazyAllocatedSingleton = new TADONETDateTimeField.TADONETDateTimeFieldClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TADONETDateTimeField).TypeHandle);
			}

			public override object CreateInstance(Component AOwner)
			{
				return new TADONETDateTimeField(AOwner);
			}

		}

	}
}
