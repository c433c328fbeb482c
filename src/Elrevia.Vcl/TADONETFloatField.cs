/*
 * Class-ref for TADONETFloatField: a shared instance records the field's type handle and uses the
 * TADONETNumericField class-ref as parent, and CreateInstance builds a new field for an owner.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using System;
using Elrevia.Delphi;


namespace Elrevia.Vcl
{
	[TUnitName("Elrevia.Vcl.ADONETDb")]
	public partial class TADONETFloatField : TADONETNumericField
	{
		
		[ComVisible(false), CLSCompliant(false)]
		public new partial class TADONETFloatFieldClass : TADONETNumericField.TADONETNumericFieldClass
		{

			/// <summary>
			/// Parent is the numeric class-ref's shared instance, not the TADONETField one
			/// directly.
			/// </summary>
			public TADONETFloatFieldClass()
			{
				FInstanceTypeHandle = typeof(TADONETFloatField).TypeHandle;
				FClassParent = TADONETNumericField.TADONETNumericFieldClass.FLazyAllocatedSingleton;
			}

			/// <summary>
			/// Stores the shared instance, then forces TADONETFloatField's static constructor to
			/// run.
			/// </summary>
			static TADONETFloatFieldClass()
			{
				TADONETFloatField.TADONETFloatFieldClass.FLazyAllocatedSingleton = new TADONETFloatField.TADONETFloatFieldClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TADONETFloatField).TypeHandle);
			}

			public override object CreateInstance(Component AOwner)
			{
				return new TADONETFloatField(AOwner);
			}

		}

	}
}
