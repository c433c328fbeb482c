// Client of the PRHOMStatusServico web service; the address is the setting Connect_PRHOMStatusServico_NFeStatusServico4.
namespace Connect.PRHOMStatusServico
{
    public class NFeStatusServico4 : WebServices.NFeStatusServico4
    {
        public NFeStatusServico4() : base(Properties.Settings.Default.Connect_PRHOMStatusServico_NFeStatusServico4) { }
    }
}
