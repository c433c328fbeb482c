/*
 * Defines an integer field whose data type is set to auto-increment, plus a nested factory that
 * builds one for a given owner. Loading either type runs the Db class constructor first, and
 * loading the factory also creates one factory instance.
 */
using Elrevia.Delphi;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl
{
	[TUnitName("Elrevia.Vcl.Db")]
	public partial class TAutoIncField : TIntegerField
	{
		public TAutoIncField(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			SetDataType(TFieldType.ftAutoInc);
		}

		static TAutoIncField()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Db).TypeHandle);
		}

		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public partial class AutoIncFieldFactory : TIntegerField.IntegerFieldFactory
		{
			static AutoIncFieldFactory()
			{
				gq = new AutoIncFieldFactory();
				// Runs after the factory instance is stored, so the field class's static setup,
				// and through it Db's, is done before any field is created.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TAutoIncField).TypeHandle);
			}

			public AutoIncFieldFactory()
			{
				FInstanceTypeHandle = typeof(TAutoIncField).TypeHandle;
				FClassParent = gi;
			}

			public override object CreateField(System.ComponentModel.Component AOwner)
			{
				return new TAutoIncField(AOwner);
			}
		}
	}
}
