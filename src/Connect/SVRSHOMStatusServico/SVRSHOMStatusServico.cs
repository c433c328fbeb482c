// Client of the SVRSHOMStatusServico web service; the address is the setting Connect_SVRSHOMStatusServico_NfeStatusServico4.
namespace Connect.SVRSHOMStatusServico
{
    public class NfeStatusServico4 : WebServices.NFeStatusServico4
    {
        public NfeStatusServico4() : base(Properties.Settings.Default.Connect_SVRSHOMStatusServico_NfeStatusServico4) { }
    }
}
