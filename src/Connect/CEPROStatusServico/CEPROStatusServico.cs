// Client of the CEPROStatusServico web service; the address is the setting Connect_CEPROStatusServico_NFeStatusServico4.
namespace Connect.CEPROStatusServico
{
    public class NFeStatusServico4 : WebServices.NFeStatusServico4
    {
        public NFeStatusServico4() : base(Properties.Settings.Default.Connect_CEPROStatusServico_NFeStatusServico4) { }
    }
}
