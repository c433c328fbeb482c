// Client of the RSPROStatusServico web service; the address is the setting Connect_RSPROStatusServico_NFeStatusServico4.
namespace Connect.RSPROStatusServico
{
    public class NFeStatusServico4 : WebServices.NFeStatusServico4
    {
        public NFeStatusServico4() : base(Properties.Settings.Default.Connect_RSPROStatusServico_NFeStatusServico4) { }
    }
}
