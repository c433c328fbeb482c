/*
 * Class-ref for TADONETBooleanField: a shared instance knows the field's type handle and its
 * TADONETField parent class-ref, and CreateInstance returns a new field owned by the given
 * component.
 */
using System.ComponentModel;
using Elrevia.Vcl.Units;
using System.Runtime.InteropServices;
using System;
using Elrevia.Delphi;


namespace Elrevia.Vcl
{
	[TUnitName("Elrevia.Vcl.ADONETDb")]
	public partial class TADONETBooleanField : TADONETField
	{
	
		[ComVisible(false), CLSCompliant(false)]
		public new partial class TADONETBooleanFieldClass : TADONETField.TADONETFieldClass
		{

			/// <summary>
			/// Points FClassParent at the TADONETField class-ref's shared instance, linking the
			/// class-ref chain upward.
			/// </summary>
			public TADONETBooleanFieldClass()
			{
				FInstanceTypeHandle = typeof(TADONETBooleanField).TypeHandle;
				FClassParent = TADONETField.TADONETFieldClass.FLazyAllocatedSingleton;
			}

			/// <summary>
			/// Creates the shared instance before forcing TADONETBooleanField's static constructor.
			/// </summary>
			static TADONETBooleanFieldClass()
			{
				TADONETBooleanField.TADONETBooleanFieldClass.FLazyAllocatedSingleton = new TADONETBooleanField.TADONETBooleanFieldClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TADONETBooleanField).TypeHandle);
			}

			public override object CreateInstance(Component AOwner)
			{
				return new TADONETBooleanField(AOwner);
			}

		}

	}
}
