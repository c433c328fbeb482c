/*
 * Defines a date-only variant of the date-time field that reuses all of its conversion code, which
 * branches on the ftDate type set here. A nested factory creates instances for an owner.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl
{
	[TUnitName("Elrevia.Vcl.Db")]
	public partial class TDateField : TDateTimeField
	{
		/// <summary>
		/// Four bytes hold the day number that GetValue reads with ReadInt32, half the size the
		/// parent reports.
		/// </summary>
		protected internal override int GetDataSize()
		{
			int result = 4;
			return result;
		}

		public TDateField(Component AOwner) : base(AOwner)
		{
			SetDataType(TFieldType.ftDate);
		}

		static TDateField()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Db).TypeHandle);
		}

		[ComVisible(false), CLSCompliant(false)]
		public partial class DateFieldFactory : TDateTimeField.DateTimeFieldFactory
		{
			static DateFieldFactory()
			{
				gn = new DateFieldFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TDateField).TypeHandle);
			}

			public DateFieldFactory()
			{
				FInstanceTypeHandle = typeof(TDateField).TypeHandle;
				FClassParent = go;
			}

			public override object CreateField(Component AOwner)
			{
				return new TDateField(AOwner);
			}
		}
	}
}
