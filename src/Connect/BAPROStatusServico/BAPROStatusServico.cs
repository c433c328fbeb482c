// Client of the BAPROStatusServico web service; the address is the setting Connect_BAPROStatusServico_NFeStatusServico4.
namespace Connect.BAPROStatusServico
{
    public class NFeStatusServico4 : WebServices.NFeStatusServico4
    {
        public NFeStatusServico4() : base(Properties.Settings.Default.Connect_BAPROStatusServico_NFeStatusServico4) { }
    }
}
