// Client of the ANPRODistribuicaoDFe web service; the address is the setting Connect_ANPRODistribuicaoDFe_NFeDistribuicaoDFe.
namespace Connect.ANPRODistribuicaoDFe
{
    public class NFeDistribuicaoDFe : WebServices.NFeDistribuicaoDFe
    {
        public NFeDistribuicaoDFe() : base(Properties.Settings.Default.Connect_ANPRODistribuicaoDFe_NFeDistribuicaoDFe) { }
    }
}
