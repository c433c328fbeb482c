// Client of the SVANHOMStatusServico web service; the address is the setting Connect_SVANHOMStatusServico_NFeStatusServico4.
namespace Connect.SVANHOMStatusServico
{
    public class NFeStatusServico4 : WebServices.NFeStatusServico4
    {
        public NFeStatusServico4() : base(Properties.Settings.Default.Connect_SVANHOMStatusServico_NFeStatusServico4) { }
    }
}
