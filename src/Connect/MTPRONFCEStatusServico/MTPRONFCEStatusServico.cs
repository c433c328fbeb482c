// Client of the MTPRONFCEStatusServico web service; the address is the setting Connect_MTPRONFCEStatusServico_NfeStatusServico4.
namespace Connect.MTPRONFCEStatusServico
{
    public class NfeStatusServico4 : WebServices.NFeStatusServico4
    {
        public NfeStatusServico4() : base(Properties.Settings.Default.Connect_MTPRONFCEStatusServico_NfeStatusServico4) { }
    }
}
