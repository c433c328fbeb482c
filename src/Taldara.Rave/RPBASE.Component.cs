/*
 * Declares a component class whose loading first runs the RpBase unit's class constructor, plus a
 * nested class cx that records that component's type and parent, holds one cx instance in sy, and
 * creates components for a given owner.
 */
using Elrevia.Delphi.System;
using Elrevia.Vcl.Controls;
using Elrevia.Vcl.Forms;
using Elrevia.Vcl.StdCtrls;
namespace Taldara.Rave
{
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RpBase")]
	public class TRPBaseComponent : TRpComponent
	{
		static TRPBaseComponent()
		{
			// Running the RpBase unit's class constructor here puts its static setup in place
			// before this class is used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RpBase).TypeHandle);
		}
		
		public TRPBaseComponent(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
		
		[System.Runtime.InteropServices.ComVisible(false), System.CLSCompliant(false)]
		public class cx : Taldara.Rave.TRpComponent.ck
		{
			public cx()
			{
				this.FInstanceTypeHandle = typeof(Taldara.Rave.TRPBaseComponent).TypeHandle;
				this.FClassParent = TRpComponent.ck.sl;
			}
			
			static cx()
			{
				TRPBaseComponent.cx.sy = new Taldara.Rave.TRPBaseComponent.cx();
				// Also running TRPBaseComponent's static constructor, and through it the RpBase
				// unit's, when cx is first used.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.TRPBaseComponent).TypeHandle);
			}
			
			public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
			{
				return new Taldara.Rave.TRPBaseComponent(AOwner);
			}
		}
	}
}
