// Client of the AMPROStatusServico web service; the address is the setting Connect_AMPROStatusServico_NfeStatusServico4.
namespace Connect.AMPROStatusServico
{
    public class NfeStatusServico4Soap : WebServices.NFeStatusServico4
    {
        public NfeStatusServico4Soap() : base(Properties.Settings.Default.Connect_AMPROStatusServico_NfeStatusServico4) { }
    }
}
