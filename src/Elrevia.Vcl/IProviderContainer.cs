using Elrevia.Delphi;

namespace Elrevia.Vcl
{
	/// <summary>An owner that keeps a list of the providers it exports (a remote data module).</summary>
	[TUnitName("Elrevia.Vcl.Provider")]
	public interface IProviderContainer
	{
		void RegisterProvider(TCustomProvider Prov);
		void UnRegisterProvider(TCustomProvider Prov);
	}
}
