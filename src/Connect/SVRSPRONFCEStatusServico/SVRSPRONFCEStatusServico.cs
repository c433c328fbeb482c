// Client of the SVRSPRONFCEStatusServico web service; the address is the setting Connect_SVRSPRONFCEStatusServico_NFeStatusServico4.
namespace Connect.SVRSPRONFCEStatusServico
{
    public class NFeStatusServico4 : WebServices.NFeStatusServico4
    {
        public NFeStatusServico4() : base(Properties.Settings.Default.Connect_SVRSPRONFCEStatusServico_NFeStatusServico4) { }
    }
}
