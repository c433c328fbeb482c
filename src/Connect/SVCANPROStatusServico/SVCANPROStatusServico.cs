// Client of the SVCANPROStatusServico web service; the address is the setting Connect_SVCANPROStatusServico_NFeStatusServico4.
namespace Connect.SVCANPROStatusServico
{
    public class NFeStatusServico4 : WebServices.NFeStatusServico4
    {
        public NFeStatusServico4() : base(Properties.Settings.Default.Connect_SVCANPROStatusServico_NFeStatusServico4) { }
    }
}
