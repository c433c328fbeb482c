// Client of the BAHOMStatusServico web service; the address is the setting Connect_BAHOMStatusServico_NFeStatusServico4.
namespace Connect.BAHOMStatusServico
{
    public class NFeStatusServico4 : WebServices.NFeStatusServico4
    {
        public NFeStatusServico4() : base(Properties.Settings.Default.Connect_BAHOMStatusServico_NFeStatusServico4) { }
    }
}
