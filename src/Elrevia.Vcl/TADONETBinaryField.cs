/*
 * Class-ref for TADONETBinaryField: a shared instance records the field's type handle and its
 * TADONETField parent class-ref, and CreateInstance builds a new field for a given owner.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using System;
using Elrevia.Delphi;


namespace Elrevia.Vcl
{
	[TUnitName("Elrevia.Vcl.ADONETDb")]
	public partial class TADONETBinaryField : TADONETField
	{
		
		[ComVisible(false), CLSCompliant(false)]
		public new partial class TADONETBinaryFieldClass : TADONETField.TADONETFieldClass
		{

			/// <summary>
			/// Ties this class-ref to TADONETBinaryField and to the TADONETField class-ref's shared
			/// instance.
			/// </summary>
			public TADONETBinaryFieldClass()
			{
				FInstanceTypeHandle = typeof(TADONETBinaryField).TypeHandle;
				FClassParent = TADONETField.TADONETFieldClass.FLazyAllocatedSingleton;
			}

			/// <summary>
			/// Stores the shared instance first, then forces TADONETBinaryField's own static
			/// constructor to run.
			/// </summary>
			static TADONETBinaryFieldClass()
			{
				TADONETBinaryField.TADONETBinaryFieldClass.FLazyAllocatedSingleton = new TADONETBinaryField.TADONETBinaryFieldClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TADONETBinaryField).TypeHandle);
			}

			public override object CreateInstance(Component AOwner)
			{
				return new TADONETBinaryField(AOwner);
			}

		}

	}
}
