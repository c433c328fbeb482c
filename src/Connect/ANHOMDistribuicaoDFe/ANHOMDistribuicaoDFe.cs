// Client of the ANHOMDistribuicaoDFe web service; the address is the setting Connect_ANHOMDistribuicaoDFe_NFeDistribuicaoDFe.
namespace Connect.ANHOMDistribuicaoDFe
{
    public class NFeDistribuicaoDFe : WebServices.NFeDistribuicaoDFe
    {
        public NFeDistribuicaoDFe() : base(Properties.Settings.Default.Connect_ANHOMDistribuicaoDFe_NFeDistribuicaoDFe) { }
    }
}
