// Client of the SPHOMNFCEStatusServico web service; the address is the setting Connect_SPHOMNFCEStatusServico_NFeStatusServico4.
namespace Connect.SPHOMNFCEStatusServico
{
    public class NFeStatusServico4 : WebServices.NFeStatusServico4
    {
        public NFeStatusServico4() : base(Properties.Settings.Default.Connect_SPHOMNFCEStatusServico_NFeStatusServico4) { }
    }
}
