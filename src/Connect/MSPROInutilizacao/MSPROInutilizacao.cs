// Client of the MSPROInutilizacao web service; the address is the setting Connect_MSPROInutilizacao_NFeInutilizacao4.
namespace Connect.MSPROInutilizacao
{
    public class nfeResultMsg : WebServices.SefazMsg { }
    public class nfeResultMsg1 : WebServices.SefazMsg { }
    public class NFeInutilizacao4 : WebServices.NFeInutilizacao4
    {
        public NFeInutilizacao4() : base(Properties.Settings.Default.Connect_MSPROInutilizacao_NFeInutilizacao4) { }
        public nfeResultMsg1 nfeInutilizacaoNF(nfeResultMsg nfeDadosMsg) { return WebServices.SefazMsg.Cria<nfeResultMsg1>(nfeInutilizacaoNF(nfeDadosMsg.Any[0])); }
    }
}
