// Client of the GOPROStatusServico web service; the address is the setting Connect_GOPROStatusServico_NFeStatusServico4.
namespace Connect.GOPROStatusServico
{
    public class NFeStatusServico4 : WebServices.NFeStatusServico4
    {
        public NFeStatusServico4() : base(Properties.Settings.Default.Connect_GOPROStatusServico_NFeStatusServico4) { }
    }
}
