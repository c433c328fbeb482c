// Client of the MSHOMConsulta web service; the address is the setting Connect_MSHOMConsulta_NFeEvvoNextocolo4.
namespace Connect.MSHOMConsulta
{
    public class nfeResultMsg : WebServices.SefazMsg { }
    public class nfeResultMsg1 : WebServices.SefazMsg { }
    public class NFeEvvoNextocolo4 : WebServices.NFeEvvoNextocolo4
    {
        public NFeEvvoNextocolo4() : base(Properties.Settings.Default.Connect_MSHOMConsulta_NFeEvvoNextocolo4) { }
        public nfeResultMsg1 nfeConsultaNF(nfeResultMsg nfeDadosMsg) { return WebServices.SefazMsg.Cria<nfeResultMsg1>(nfeConsultaNF(nfeDadosMsg.Any[0])); }
    }
}
