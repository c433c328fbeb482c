using System;
using System.Collections.Generic;
using System.ComponentModel;
using Elrevia.Delphi;

namespace Elrevia.Vcl
{
	/// <summary>
	/// The connection of client datasets to an application server (DBClient.TCustomRemoteServer):
	/// it keeps the datasets that use it and hands them the server's IAppServer.
	/// </summary>
	[TUnitName("Elrevia.Vcl.DBClient")]
	public class TCustomRemoteServer : Component
	{
		internal readonly List<object> FClients = new List<object>();
		internal IAppServer FAppServer;

		public TCustomRemoteServer(Component AOwner)
		{
			if (AOwner != null) TComponentHelper.InsertComponent(AOwner, this);
		}

		public void RegisterClient(object Client, TNotifyEvent Event)
		{
			if (!FClients.Contains(Client)) FClients.Add(Client);
		}

		public void UnRegisterClient(object Client)
		{
			FClients.Remove(Client);
		}

		public int ClientCount { get { return FClients.Count; } }

		public void FreeNotification(Component AComponent)
		{
			TComponentHelper.FreeNotification(this, AComponent);
		}

		/// <summary>The application server; a remote server with none set has nothing to connect to.</summary>
		public virtual IAppServer GetServer()
		{
			if (FAppServer == null)
				Elrevia.Vcl.Units.Db.DatabaseError(Elrevia.Delphi.Units.System.LoadResString(typeof(Elrevia.Vcl.Units.MidConst), "Elrevia.Vcl.MidConst:SNoDataProvider"), this);
			return FAppServer;
		}

		public IAppServer AppServer { get { return GetServer(); } set { FAppServer = value; } }
	}
}
