/*
 * Class-ref for TADONETIntegerField: a shared instance records the field's type handle and takes
 * the TADONETNumericField class-ref as parent, and CreateInstance builds a new field owned by the
 * given component.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using System;
using Elrevia.Delphi;


namespace Elrevia.Vcl
{
	[TUnitName("Elrevia.Vcl.ADONETDb")]
	public partial class TADONETIntegerField : TADONETNumericField
	{
		
		[ComVisible(false), CLSCompliant(false)]
		public new partial class TADONETIntegerFieldClass : TADONETNumericField.TADONETNumericFieldClass
		{

			/// <summary>
			/// Parent is the numeric class-ref's shared instance, so the chain runs integer,
			/// numeric, TADONETField.
			/// </summary>
			public TADONETIntegerFieldClass()
			{
				FInstanceTypeHandle = typeof(TADONETIntegerField).TypeHandle;
				FClassParent = TADONETNumericField.TADONETNumericFieldClass.FLazyAllocatedSingleton;
			}

			/// <summary>
			/// Sets the shared instance, then forces TADONETIntegerField's static constructor to
			/// run.
			/// </summary>
			static TADONETIntegerFieldClass()
			{
				TADONETIntegerField.TADONETIntegerFieldClass.FLazyAllocatedSingleton = new TADONETIntegerField.TADONETIntegerFieldClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TADONETIntegerField).TypeHandle);
			}

			public override object CreateInstance(Component AOwner)
			{
				return new TADONETIntegerField(AOwner);
			}

		}

	}
}
