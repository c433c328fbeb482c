/*
 * Defines a time-only variant of the date-time field. Setting ftTime makes the shared conversion
 * code store milliseconds since midnight. A nested factory builds it for an owner, and loading the
 * class runs the Db class constructor first.
 */
using Elrevia.Delphi;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl
{
	[TUnitName("Elrevia.Vcl.Db")]
	public partial class TTimeField : TDateTimeField
	{
		protected internal override int GetDataSize()
		{
			// Four bytes hold the millisecond count that GetValue reads with ReadInt32. A full day
			// is 86,400,000 milliseconds, which fits in an int.
			int result = 4;
			return result;
		}

		public TTimeField(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			SetDataType(TFieldType.ftTime);
		}

		static TTimeField()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Db).TypeHandle);
		}

		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public partial class TimeFieldFactory : TDateTimeField.DateTimeFieldFactory
		{
			static TimeFieldFactory()
			{
				gp = new TimeFieldFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TTimeField).TypeHandle);
			}

			public TimeFieldFactory()
			{
				FInstanceTypeHandle = typeof(TTimeField).TypeHandle;
				FClassParent = go;
			}

			public override object CreateField(System.ComponentModel.Component AOwner)
			{
				return new TTimeField(AOwner);
			}
		}
	}
}
