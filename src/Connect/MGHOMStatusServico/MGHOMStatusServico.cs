// Client of the MGHOMStatusServico web service; the address is the setting Connect_MGHOMStatusServico_NFeStatusServico4.
namespace Connect.MGHOMStatusServico
{
    public class NFeStatusServico4 : WebServices.NFeStatusServico4
    {
        public NFeStatusServico4() : base(Properties.Settings.Default.Connect_MGHOMStatusServico_NFeStatusServico4) { }
    }
}
