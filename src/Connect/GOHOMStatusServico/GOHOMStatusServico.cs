// Client of the GOHOMStatusServico web service; the address is the setting Connect_GOHOMStatusServico_NFeStatusServico4.
namespace Connect.GOHOMStatusServico
{
    public class NFeStatusServico4 : WebServices.NFeStatusServico4
    {
        public NFeStatusServico4() : base(Properties.Settings.Default.Connect_GOHOMStatusServico_NFeStatusServico4) { }
    }
}
