// Client of the SVANPROStatusServico web service; the address is the setting Connect_SVANPROStatusServico_NFeStatusServico4.
namespace Connect.SVANPROStatusServico
{
    public class NFeStatusServico4 : WebServices.NFeStatusServico4
    {
        public NFeStatusServico4() : base(Properties.Settings.Default.Connect_SVANPROStatusServico_NFeStatusServico4) { }
    }
}
