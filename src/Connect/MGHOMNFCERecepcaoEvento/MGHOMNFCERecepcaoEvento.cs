// Client of the MGHOMNFCERecepcaoEvento web service; the address is the setting Connect_MGHOMNFCERecepcaoEvento_NFeRecepcaoEvento4.
namespace Connect.MGHOMNFCERecepcaoEvento
{
    public class NFeRecepcaoEvento4 : WebServices.NFeRecepcaoEvento4
    {
        public NFeRecepcaoEvento4() : base(Properties.Settings.Default.Connect_MGHOMNFCERecepcaoEvento_NFeRecepcaoEvento4) { }
    }
}
