// Client of the MGHOMNFCEStatusServico web service; the address is the setting Connect_MGHOMNFCEStatusServico_NFeStatusServico4.
namespace Connect.MGHOMNFCEStatusServico
{
    public class NFeStatusServico4 : WebServices.NFeStatusServico4
    {
        public NFeStatusServico4() : base(Properties.Settings.Default.Connect_MGHOMNFCEStatusServico_NFeStatusServico4) { }
    }
}
