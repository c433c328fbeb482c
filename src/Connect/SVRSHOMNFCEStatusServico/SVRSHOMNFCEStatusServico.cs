// Client of the SVRSHOMNFCEStatusServico web service; the address is the setting Connect_SVRSHOMNFCEStatusServico_NFeStatusServico4.
namespace Connect.SVRSHOMNFCEStatusServico
{
    public class NFeStatusServico4 : WebServices.NFeStatusServico4
    {
        public NFeStatusServico4() : base(Properties.Settings.Default.Connect_SVRSHOMNFCEStatusServico_NFeStatusServico4) { }
    }
}
