// Client of the MSPRORecepcaoEvento web service; the address is the setting Connect_MSPRORecepcaoEvento_NFeRecepcaoEvento4.
namespace Connect.MSPRORecepcaoEvento
{
    public class nfeResultMsg : WebServices.SefazMsg { }
    public class nfeResultMsg1 : WebServices.SefazMsg { }
    public class NFeRecepcaoEvento4 : WebServices.NFeRecepcaoEvento4
    {
        public NFeRecepcaoEvento4() : base(Properties.Settings.Default.Connect_MSPRORecepcaoEvento_NFeRecepcaoEvento4) { }
        public nfeResultMsg1 nfeRecepcaoEvento(nfeResultMsg nfeDadosMsg) { return WebServices.SefazMsg.Cria<nfeResultMsg1>(nfeRecepcaoEvento(nfeDadosMsg.Any[0])); }
    }
}
