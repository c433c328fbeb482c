// Client of the MSHOMRetRecepcao web service; the address is the setting Connect_MSHOMRetRecepcao_NFeRetAutorizacao4.
namespace Connect.MSHOMRetRecepcao
{
    public class nfeDadosMsg : WebServices.SefazMsg { }
    public class nfeResultMsg : WebServices.SefazMsg { }
    public class NFeRetAutorizacao4 : WebServices.NFeRetAutorizacao4
    {
        public NFeRetAutorizacao4() : base(Properties.Settings.Default.Connect_MSHOMRetRecepcao_NFeRetAutorizacao4) { }
        public nfeResultMsg nfeRetAutorizacaoLote(nfeDadosMsg nfeDadosMsg) { return WebServices.SefazMsg.Cria<nfeResultMsg>(nfeRetAutorizacaoLote(nfeDadosMsg.Any[0])); }
    }
}
