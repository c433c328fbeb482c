/*
 * Declares a component derived from TRpComponent and a nested metaclass that records its type
 * handle and parent metaclass and creates instances for an owner; the static constructors make the
 * RpBase unit's class constructor run first.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Elrevia.Delphi;
using Elrevia.Delphi.System;
using Elrevia.Vcl;
using Elrevia.Vcl.Classes.Collections;
using Elrevia.Vcl.Classes;

namespace Taldara.Rave
{
	using Elrevia.Vcl.SysUtils;

	[TUnitName("Taldara.Rave.RpBase")]
	public class TRPBaseComponent : TRpComponent
	{
		static TRPBaseComponent()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RpBase).TypeHandle);
		}

		public TRPBaseComponent(Component AOwner) : base(AOwner)
		{
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		new public class __DelphiMetaclass : TRpComponent.__DelphiMetaclass
		{
			public __DelphiMetaclass() : base()
			{
				this.FInstanceTypeHandle = typeof(TRPBaseComponent).TypeHandle;
				// Chains this metaclass to TRpComponent's singleton as its parent class.
				this.FClassParent = TRpComponent.__DelphiMetaclass.__ClassSingleton;
			}

			static __DelphiMetaclass()
			{
				__ClassSingleton = new TRPBaseComponent.__DelphiMetaclass();
				// Runs after the singleton is set, so TRPBaseComponent's class constructor, and
				// through it RpBase's, has run before the metaclass is used.
				RuntimeHelpers.RunClassConstructor(typeof(TRPBaseComponent).TypeHandle);
			}

			public override object Create(Component AOwner)
			{
				return new TRPBaseComponent(AOwner);
			}
		} // __DelphiMetaclass
	} // TRPBaseComponent
} // Taldara.Rave
