/*
 * Class-ref for TADONETNumericField, parent of the float and integer class-refs: a shared instance
 * records its type handle and TADONETField parent, and CreateInstance builds a new field.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using System;
using Elrevia.Delphi;


namespace Elrevia.Vcl
{
	[TUnitName("Elrevia.Vcl.ADONETDb")]
	public partial class TADONETNumericField : TADONETField
	{
		
		[ComVisible(false), CLSCompliant(false)]
		public new partial class TADONETNumericFieldClass : TADONETField.TADONETFieldClass
		{

			/// <summary>
			/// Records TADONETNumericField's type handle and links to the TADONETField class-ref's
			/// shared instance.
			/// </summary>
			public TADONETNumericFieldClass()
			{
				FInstanceTypeHandle = typeof(TADONETNumericField).TypeHandle;
				FClassParent = TADONETField.TADONETFieldClass.FLazyAllocatedSingleton;
			}

			/// <summary>
			/// Stores the shared instance that the float and integer class-refs read as their
			/// parent.
			/// </summary>
			static TADONETNumericFieldClass()
			{
				TADONETNumericField.TADONETNumericFieldClass.FLazyAllocatedSingleton = new TADONETNumericField.TADONETNumericFieldClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TADONETNumericField).TypeHandle);
			}

			public override object CreateInstance(Component AOwner)
			{
				return new TADONETNumericField(AOwner);
			}

		}

	}
}
