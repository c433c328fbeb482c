// Client of the PRHOMNFCERecepcaoEvento web service; the address is the setting Connect_PRHOMNFCERecepcaoEvento_NFeRecepcaoEvento4.
namespace Connect.PRHOMNFCERecepcaoEvento
{
    public class NFeRecepcaoEvento4 : WebServices.NFeRecepcaoEvento4
    {
        public NFeRecepcaoEvento4() : base(Properties.Settings.Default.Connect_PRHOMNFCERecepcaoEvento_NFeRecepcaoEvento4) { }
    }
}
