using System.Runtime.CompilerServices;
using Elrevia.Delphi;
using Elrevia.Vcl;

namespace Elrevia.Vcl.Units
{
	/// <summary>The IBServices unit: the service-manager parameter tags and the client library the services use.</summary>
	[TUnitName("Elrevia.Vcl.IBServices")]
	public sealed class IBServices
	{
		/// <summary>The SPB tags: user name, system user name (plain, encrypted), password (plain, encrypted), command line, database name, verbose, options.</summary>
		public static readonly int[] SPBConstantValues = { 28, 19, 31, 29, 30, 105, 106, 107, 108 };

		/// <summary>Gives the services their client library: the one over FirebirdClient.</summary>
		public static TRegisterGDSLibrary GetGDSLibrary = () => new TFbGDSLibrary();

		static IBServices()
		{
			RuntimeHelpers.RunClassConstructor(typeof(IB).TypeHandle);
			Classes.RegisterClasses(new System.Type[] { typeof(TIBServerProperties), typeof(TIBControlService), typeof(TIBControlAndQueryService) });
		}
	}
}
