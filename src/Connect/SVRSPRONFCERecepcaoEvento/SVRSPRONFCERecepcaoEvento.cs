// Client of the SVRSPRONFCERecepcaoEvento web service; the address is the setting Connect_SVRSPRONFCERecepcaoEvento_NFeRecepcaoEvento4.
namespace Connect.SVRSPRONFCERecepcaoEvento
{
    public class NFeRecepcaoEvento4 : WebServices.NFeRecepcaoEvento4
    {
        public NFeRecepcaoEvento4() : base(Properties.Settings.Default.Connect_SVRSPRONFCERecepcaoEvento_NFeRecepcaoEvento4) { }
    }
}
