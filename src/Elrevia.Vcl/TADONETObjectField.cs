/*
 * Class-ref for TADONETObjectField: a shared instance records the field's type handle and its
 * TADONETField parent class-ref, and CreateInstance returns a new field for the given owner.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using System;
using Elrevia.Delphi;


namespace Elrevia.Vcl
{
	[TUnitName("Elrevia.Vcl.ADONETDb")]
	public partial class TADONETObjectField : TADONETField
	{
		
		[ComVisible(false), CLSCompliant(false)]
		public new partial class TADONETObjectFieldClass : TADONETField.TADONETFieldClass
		{

			/// <summary>
			/// Ties this class-ref to TADONETObjectField and to the TADONETField class-ref's shared
			/// instance.
			/// </summary>
			public TADONETObjectFieldClass()
			{
				FInstanceTypeHandle = typeof(TADONETObjectField).TypeHandle;
				FClassParent = TADONETField.TADONETFieldClass.FLazyAllocatedSingleton;
			}

			/// <summary>
			/// Creates the shared instance first, then forces TADONETObjectField's static
			/// constructor to run.
			/// </summary>
			static TADONETObjectFieldClass()
			{
				TADONETObjectField.TADONETObjectFieldClass.FLazyAllocatedSingleton = new TADONETObjectField.TADONETObjectFieldClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TADONETObjectField).TypeHandle);
			}

			public override object CreateInstance(Component AOwner)
			{
				return new TADONETObjectField(AOwner);
			}

		}

	}
}
