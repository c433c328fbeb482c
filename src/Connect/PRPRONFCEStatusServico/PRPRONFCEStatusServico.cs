// Client of the PRPRONFCEStatusServico web service; the address is the setting Connect_PRPRONFCEStatusServico_NFeStatusServico4.
namespace Connect.PRPRONFCEStatusServico
{
    public class NFeStatusServico4 : WebServices.NFeStatusServico4
    {
        public NFeStatusServico4() : base(Properties.Settings.Default.Connect_PRPRONFCEStatusServico_NFeStatusServico4) { }
    }
}
