using System.ComponentModel;
using Elrevia.Delphi;

namespace Elrevia.Vcl
{
	/// <summary>The base of the update objects a TIBDataSet can post through.</summary>
	[TUnitName("Elrevia.Vcl.IBCustomDataSet")]
	public abstract class TIBDataSetUpdateObject : Component
	{
		protected TIBDataSetUpdateObject(Component AOwner)
		{
			TComponentHelper.Create(this, AOwner);
		}
	}
}
