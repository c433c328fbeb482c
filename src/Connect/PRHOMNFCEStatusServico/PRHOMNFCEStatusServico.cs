// Client of the PRHOMNFCEStatusServico web service; the address is the setting Connect_PRHOMNFCEStatusServico_NFeStatusServico4.
namespace Connect.PRHOMNFCEStatusServico
{
    public class NFeStatusServico4 : WebServices.NFeStatusServico4
    {
        public NFeStatusServico4() : base(Properties.Settings.Default.Connect_PRHOMNFCEStatusServico_NFeStatusServico4) { }
    }
}
