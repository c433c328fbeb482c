// Client of the SPPROStatusServico web service; the address is the setting Connect_SPPROStatusServico_NFeStatusServico4.
namespace Connect.SPPROStatusServico
{
    public class NFeStatusServico4 : WebServices.NFeStatusServico4
    {
        public NFeStatusServico4() : base(Properties.Settings.Default.Connect_SPPROStatusServico_NFeStatusServico4) { }
    }
}
