// Client of the RSPRONFCEStatusServico web service; the address is the setting Connect_RSPRONFCEStatusServico_NFeStatusServico4.
namespace Connect.RSPRONFCEStatusServico
{
    public class NFeStatusServico4 : WebServices.NFeStatusServico4
    {
        public NFeStatusServico4() : base(Properties.Settings.Default.Connect_RSPRONFCEStatusServico_NFeStatusServico4) { }
    }
}
