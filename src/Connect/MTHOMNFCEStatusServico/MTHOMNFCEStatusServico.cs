// Client of the MTHOMNFCEStatusServico web service; the address is the setting Connect_MTHOMNFCEStatusServico_NfeStatusServico4.
namespace Connect.MTHOMNFCEStatusServico
{
    public class NfeStatusServico4 : WebServices.NFeStatusServico4
    {
        public NfeStatusServico4() : base(Properties.Settings.Default.Connect_MTHOMNFCEStatusServico_NfeStatusServico4) { }
    }
}
