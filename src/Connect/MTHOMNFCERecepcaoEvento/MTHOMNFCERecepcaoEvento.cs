// Client of the MTHOMNFCERecepcaoEvento web service; the address is the setting Connect_MTHOMNFCERecepcaoEvento_RecepcaoEvento4.
namespace Connect.MTHOMNFCERecepcaoEvento
{
    public class RecepcaoEvento4 : WebServices.NFeRecepcaoEvento4
    {
        public RecepcaoEvento4() : base(Properties.Settings.Default.Connect_MTHOMNFCERecepcaoEvento_RecepcaoEvento4) { }
    }
}
