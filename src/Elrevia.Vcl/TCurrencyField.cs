/*
 * Defines a float field marked as currency, and a nested factory that creates it for an owner. The
 * constructor sets the currency data type and turns the currency flag on, and the currency
 * property passes straight through to the base property. The factory's static constructor creates
 * one instance, then makes sure the field's static setup, including Db's, has run.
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
	public partial class TCurrencyField : TFloatField
	{
		public TCurrencyField(Component AOwner) : base(AOwner)
		{
			SetDataType(TFieldType.ftCurrency);
			FCurrency = true;
		}

		static TCurrencyField()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Db).TypeHandle);
		}

		[Browsable(true), DefaultValue((short)-1)]
		public bool currency
		{
			get
			{
				bool result = base.currency;
				return result;
			}
			set
			{
				base.currency = value;
			}
		}

		[ComVisible(false), CLSCompliant(false)]
		public partial class CurrencyFieldFactory : TFloatField.FloatFieldFactory
		{
			static CurrencyFieldFactory()
			{
				gm = new CurrencyFieldFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TCurrencyField).TypeHandle);
			}

			public CurrencyFieldFactory()
			{
				FInstanceTypeHandle = typeof(TCurrencyField).TypeHandle;
				FClassParent = gl;
			}

			public override object CreateField(Component AOwner)
			{
				return new TCurrencyField(AOwner);
			}
		}
	}
}
