// Client of the MGPROStatusServico web service; the address is the setting Connect_MGPROStatusServico_NFeStatusServico4.
namespace Connect.MGPROStatusServico
{
    public class NFeStatusServico4 : WebServices.NFeStatusServico4
    {
        public NFeStatusServico4() : base(Properties.Settings.Default.Connect_MGPROStatusServico_NFeStatusServico4) { }
    }
}
