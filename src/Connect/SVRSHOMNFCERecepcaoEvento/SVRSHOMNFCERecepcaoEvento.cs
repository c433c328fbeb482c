// Client of the SVRSHOMNFCERecepcaoEvento web service; the address is the setting Connect_SVRSHOMNFCERecepcaoEvento_NFeRecepcaoEvento4.
namespace Connect.SVRSHOMNFCERecepcaoEvento
{
    public class NFeRecepcaoEvento4 : WebServices.NFeRecepcaoEvento4
    {
        public NFeRecepcaoEvento4() : base(Properties.Settings.Default.Connect_SVRSHOMNFCERecepcaoEvento_NFeRecepcaoEvento4) { }
    }
}
