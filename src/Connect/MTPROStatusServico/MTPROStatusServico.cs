// Client of the MTPROStatusServico web service; the address is the setting Connect_MTPROStatusServico_NfeStatusServico4.
namespace Connect.MTPROStatusServico
{
    public class NfeStatusServico4 : WebServices.NFeStatusServico4
    {
        public NfeStatusServico4() : base(Properties.Settings.Default.Connect_MTPROStatusServico_NfeStatusServico4) { }
    }
}
