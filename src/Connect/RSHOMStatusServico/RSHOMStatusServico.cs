// Client of the RSHOMStatusServico web service; the address is the setting Connect_RSHOMStatusServico_NFeStatusServico4.
namespace Connect.RSHOMStatusServico
{
    public class NFeStatusServico4 : WebServices.NFeStatusServico4
    {
        public NFeStatusServico4() : base(Properties.Settings.Default.Connect_RSHOMStatusServico_NFeStatusServico4) { }
    }
}
