// Client of the MSHOMStatusServico web service; the address is the setting Connect_MSHOMStatusServico_NFeStatusServico4.
namespace Connect.MSHOMStatusServico
{
    public class nfeResultMsg : WebServices.SefazMsg { }
    public class nfeResultMsg1 : WebServices.SefazMsg { }
    public class NFeStatusServico4 : WebServices.NFeStatusServico4
    {
        public NFeStatusServico4() : base(Properties.Settings.Default.Connect_MSHOMStatusServico_NFeStatusServico4) { }
        public nfeResultMsg1 nfeStatusServicoNF(nfeResultMsg nfeDadosMsg) { return WebServices.SefazMsg.Cria<nfeResultMsg1>(nfeStatusServicoNF(nfeDadosMsg.Any[0])); }
    }
}
