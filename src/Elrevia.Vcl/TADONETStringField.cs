/*
 * Class-ref for TADONETStringField: a shared instance records the field type and its TADONETField
 * parent class-ref, builds fields for an owner, and, unlike its parent, validates sizes.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using Elrevia.Vcl.Units;
using System;
using Elrevia.Delphi;


namespace Elrevia.Vcl
{
	[TUnitName("Elrevia.Vcl.ADONETDb")]
	public partial class TADONETStringField : TADONETField
	{
		
		[ComVisible(false), CLSCompliant(false)]
		public new partial class TADONETStringFieldClass : TADONETField.TADONETFieldClass
		{

			/// <summary>
			/// Links this class-ref to TADONETStringField and to the TADONETField class-ref's
			/// shared instance.
			/// </summary>
			public TADONETStringFieldClass()
			{
				FInstanceTypeHandle = typeof(TADONETStringField).TypeHandle;
				FClassParent = TADONETField.TADONETFieldClass.FLazyAllocatedSingleton;
			}

			/// <summary>
			/// Stores the shared instance, then forces TADONETStringField's static constructor.
			/// </summary>
			static TADONETStringFieldClass()
			{
				TADONETStringField.TADONETStringFieldClass.FLazyAllocatedSingleton = new TADONETStringField.TADONETStringFieldClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TADONETStringField).TypeHandle);
			}

			/// <summary>
			/// Rejects a negative size by raising a database error carrying the SInvalidFieldSize
			/// resource text; zero and any positive size pass, so -1 fails while 0 is accepted.
			/// </summary>
			protected internal override void CheckTypeSize(int Value)
			{
				if (Value < 0)
				{
					Elrevia.Vcl.Units.Db.DatabaseError(Elrevia.Delphi.Units.System.LoadResString(typeof(Elrevia.Vcl.Units.DBConsts), "Elrevia.Vcl.DBConsts:SInvalidFieldSize"), null);
				}
			}

			public override object CreateInstance(Component AOwner)
			{
				return new TADONETStringField(AOwner);
			}

		}

	}
}
