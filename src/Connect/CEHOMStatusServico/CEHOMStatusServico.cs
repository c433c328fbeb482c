// Client of the CEHOMStatusServico web service; the address is the setting Connect_CEHOMStatusServico_NFeStatusServico4.
namespace Connect.CEHOMStatusServico
{
    public class NFeStatusServico4 : WebServices.NFeStatusServico4
    {
        public NFeStatusServico4() : base(Properties.Settings.Default.Connect_CEHOMStatusServico_NFeStatusServico4) { }
    }
}
