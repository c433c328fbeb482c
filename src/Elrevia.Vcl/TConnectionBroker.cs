using System.ComponentModel;
using Elrevia.Delphi;

namespace Elrevia.Vcl
{
	/// <summary>A remote server that passes its clients on to another connection (DBClient.TConnectionBroker).</summary>
	[TUnitName("Elrevia.Vcl.DBClient")]
	public class TConnectionBroker : TCustomRemoteServer
	{
		internal TCustomRemoteServer FConnection;

		public TConnectionBroker(Component AOwner) : base(AOwner)
		{
		}

		public TCustomRemoteServer Connection { get { return FConnection; } set { FConnection = value; } }

		public override IAppServer GetServer()
		{
			return FConnection != null ? FConnection.GetServer() : base.GetServer();
		}
	}
}
