// Client of the SPPRONFCEStatusServico web service; the address is the setting Connect_SPPRONFCEStatusServico_NFeStatusServico4.
namespace Connect.SPPRONFCEStatusServico
{
    public class NFeStatusServico4 : WebServices.NFeStatusServico4
    {
        public NFeStatusServico4() : base(Properties.Settings.Default.Connect_SPPRONFCEStatusServico_NFeStatusServico4) { }
    }
}
