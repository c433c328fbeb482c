// Client of the MGPRONFCEStatusServico web service; the address is the setting Connect_MGPRONFCEStatusServico_NFeStatusServico4.
namespace Connect.MGPRONFCEStatusServico
{
    public class NFeStatusServico4 : WebServices.NFeStatusServico4
    {
        public NFeStatusServico4() : base(Properties.Settings.Default.Connect_MGPRONFCEStatusServico_NFeStatusServico4) { }
    }
}
