// Client of the MSHOMRecepcao web service; the address is the setting Connect_MSHOMRecepcao_NFeAutorizacao4.
namespace Connect.MSHOMRecepcao
{
    public class nfeResultMsg : WebServices.SefazMsg { }
    public class nfeResultMsg1 : WebServices.SefazMsg { }
    public class NFeAutorizacao4 : WebServices.NFeAutorizacao4
    {
        public NFeAutorizacao4() : base(Properties.Settings.Default.Connect_MSHOMRecepcao_NFeAutorizacao4) { }
        public nfeResultMsg1 nfeAutorizacaoLote(nfeResultMsg nfeDadosMsg) { return WebServices.SefazMsg.Cria<nfeResultMsg1>(nfeAutorizacaoLote(nfeDadosMsg.Any[0])); }
    }
}
