// Client of the PRPROStatusServico web service; the address is the setting Connect_PRPROStatusServico_NFeStatusServico4.
namespace Connect.PRPROStatusServico
{
    public class NFeStatusServico4 : WebServices.NFeStatusServico4
    {
        public NFeStatusServico4() : base(Properties.Settings.Default.Connect_PRPROStatusServico_NFeStatusServico4) { }
    }
}
