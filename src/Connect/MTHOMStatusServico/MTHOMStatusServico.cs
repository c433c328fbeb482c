// Client of the MTHOMStatusServico web service; the address is the setting Connect_MTHOMStatusServico_NfeStatusServico4.
namespace Connect.MTHOMStatusServico
{
    public class NfeStatusServico4 : WebServices.NFeStatusServico4
    {
        public NfeStatusServico4() : base(Properties.Settings.Default.Connect_MTHOMStatusServico_NfeStatusServico4) { }
    }
}
