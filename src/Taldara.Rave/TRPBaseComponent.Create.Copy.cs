/*
 * Component class that makes sure the RpBase unit's static initialization has run before the class
 * is first used.
 */
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Taldara.Rave
{
	/// <summary>
	/// Base class Component
	/// </summary>
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RpBase")]
	public class TRPBaseComponent : TRpComponent
	{
		static TRPBaseComponent()
		{
			// The runtime runs a type's static constructor at most once, so repeated calls here do
			// nothing more.
			RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RpBase).TypeHandle);
		}

		public TRPBaseComponent(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
	}
}
