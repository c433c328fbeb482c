// Client of the PEHOMStatusServico web service; the address is the setting Connect_PEHOMStatusServico_NFeStatusServico4.
namespace Connect.PEHOMStatusServico
{
    public class NFeStatusServico4 : WebServices.NFeStatusServico4
    {
        public NFeStatusServico4() : base(Properties.Settings.Default.Connect_PEHOMStatusServico_NFeStatusServico4) { }
    }
}
