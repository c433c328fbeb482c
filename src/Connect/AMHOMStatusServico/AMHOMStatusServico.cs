// Client of the AMHOMStatusServico web service; the address is the setting Connect_AMHOMStatusServico_NfeStatusServico4.
namespace Connect.AMHOMStatusServico
{
    public class NfeStatusServico4Soap : WebServices.NFeStatusServico4
    {
        public NfeStatusServico4Soap() : base(Properties.Settings.Default.Connect_AMHOMStatusServico_NfeStatusServico4) { }
    }
}
