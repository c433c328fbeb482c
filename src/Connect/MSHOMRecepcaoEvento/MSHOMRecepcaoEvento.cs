// Client of the MSHOMRecepcaoEvento web service; the address is the setting Connect_MSHOMRecepcaoEvento_NFeRecepcaoEvento4.
namespace Connect.MSHOMRecepcaoEvento
{
    public class nfeResultMsg : WebServices.SefazMsg { }
    public class nfeResultMsg1 : WebServices.SefazMsg { }
    public class NFeRecepcaoEvento4 : WebServices.NFeRecepcaoEvento4
    {
        public NFeRecepcaoEvento4() : base(Properties.Settings.Default.Connect_MSHOMRecepcaoEvento_NFeRecepcaoEvento4) { }
        public nfeResultMsg1 nfeRecepcaoEvento(nfeResultMsg nfeDadosMsg) { return WebServices.SefazMsg.Cria<nfeResultMsg1>(nfeRecepcaoEvento(nfeDadosMsg.Any[0])); }
    }
}
