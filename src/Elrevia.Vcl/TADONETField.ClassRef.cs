/*
 * Class-ref for TADONETField, the base of the field class-refs here: a shared instance records its
 * type handle and parent, builds fields for an owner, and performs no size check.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using System;
using Elrevia.Delphi;


namespace Elrevia.Vcl
{
	[TUnitName("Elrevia.Vcl.ADONETDb")]
	public partial class TADONETField : TField
	{
		
		[ComVisible(false), CLSCompliant(false)]
		public new partial class TADONETFieldClass : TField.FieldClass
		{

			/// <summary>
			/// Records TADONETField's type handle; each derived field class-ref takes this
			/// class-ref's shared instance as its parent.
			/// </summary>
			public TADONETFieldClass()
			{
				FInstanceTypeHandle = typeof(TADONETField).TypeHandle;
				FClassParent = TField.FieldClass.ey;
			}

			static TADONETFieldClass()
			{
				TADONETField.TADONETFieldClass.FLazyAllocatedSingleton = new TADONETField.TADONETFieldClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TADONETField).TypeHandle);
			}

			/// <summary>
			/// Accepts any size value, negative included; the string field class-ref overrides this
			/// with a check.
			/// </summary>
			protected internal override void CheckTypeSize(int Value)
			{
			}

			public override object CreateInstance(Component AOwner)
			{
				return new TADONETField(AOwner);
			}

		}

	}
}
