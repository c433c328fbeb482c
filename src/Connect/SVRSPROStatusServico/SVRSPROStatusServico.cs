// Client of the SVRSPROStatusServico web service; the address is the setting Connect_SVRSPROStatusServico_NfeStatusServico4.
namespace Connect.SVRSPROStatusServico
{
    public class NfeStatusServico4 : WebServices.NFeStatusServico4
    {
        public NfeStatusServico4() : base(Properties.Settings.Default.Connect_SVRSPROStatusServico_NfeStatusServico4) { }
    }
}
