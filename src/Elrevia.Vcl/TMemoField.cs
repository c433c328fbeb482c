/*
 * Defines a blob field that holds memo text. Transliteration is turned on at construction, and a
 * nested factory builds the field for an owner. Character checks defer to the blob field and widen
 * its answer only under a Far East locale.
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
	public partial class TMemoField : TBlobField
	{
		public TMemoField(Component AOwner) : base(AOwner)
		{
			SetDataType(TFieldType.ftMemo);
			this.Transliterate = true;
		}

		public override bool IsValidChar(char InputChar)
		{
			bool result = base.IsValidChar(InputChar);
			if (!result && SysUtils.SysLocale.FarEast)
			{
				// Under a Far East locale, a character the base rejects is still accepted if its
				// code is above 255. For example, 0x4E2D is accepted, while 0x41 keeps the base
				// result.
				result = (uint)InputChar > 255u;
			}
			return result;
		}

		static TMemoField()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Db).TypeHandle);
		}

		[Browsable(true), DefaultValue((short)-1)]
		public bool Transliterate
		{
			get
			{
				bool result = base.Transliterate;
				return result;
			}
			set
			{
				base.Transliterate = value;
			}
		}

		[ComVisible(false), CLSCompliant(false)]
		public partial class MemoFieldFactory : TBlobField.BlobFieldFactory
		{
			static MemoFieldFactory()
			{
				gr = new MemoFieldFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TMemoField).TypeHandle);
			}

			public MemoFieldFactory()
			{
				FInstanceTypeHandle = typeof(TMemoField).TypeHandle;
				FClassParent = gg;
			}

			public override object CreateField(Component AOwner)
			{
				return new TMemoField(AOwner);
			}
		}
	}
}
