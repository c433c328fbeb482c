// Client of the PEPROStatusServico web service; the address is the setting Connect_PEPROStatusServico_NFeStatusServico4.
namespace Connect.PEPROStatusServico
{
    public class NFeStatusServico4 : WebServices.NFeStatusServico4
    {
        public NFeStatusServico4() : base(Properties.Settings.Default.Connect_PEPROStatusServico_NFeStatusServico4) { }
    }
}
