// Client of the SVCANHOMStatusServico web service; the address is the setting Connect_SVCANHOMStatusServico_NFeStatusServico4.
namespace Connect.SVCANHOMStatusServico
{
    public class NFeStatusServico4 : WebServices.NFeStatusServico4
    {
        public NFeStatusServico4() : base(Properties.Settings.Default.Connect_SVCANHOMStatusServico_NFeStatusServico4) { }
    }
}
