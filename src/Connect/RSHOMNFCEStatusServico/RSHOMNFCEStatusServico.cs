// Client of the RSHOMNFCEStatusServico web service; the address is the setting Connect_RSHOMNFCEStatusServico_NFeStatusServico4.
namespace Connect.RSHOMNFCEStatusServico
{
    public class NFeStatusServico4 : WebServices.NFeStatusServico4
    {
        public NFeStatusServico4() : base(Properties.Settings.Default.Connect_RSHOMNFCEStatusServico_NFeStatusServico4) { }
    }
}
