// Client of the RSHOMNFCERecepcaoEvento web service; the address is the setting Connect_RSHOMNFCERecepcaoEvento_NFeRecepcaoEvento4.
namespace Connect.RSHOMNFCERecepcaoEvento
{
    public class NFeRecepcaoEvento4 : WebServices.NFeRecepcaoEvento4
    {
        public NFeRecepcaoEvento4() : base(Properties.Settings.Default.Connect_RSHOMNFCERecepcaoEvento_NFeRecepcaoEvento4) { }
    }
}
