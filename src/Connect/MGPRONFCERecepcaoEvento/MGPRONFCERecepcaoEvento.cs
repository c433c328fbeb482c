// Client of the MGPRONFCERecepcaoEvento web service; the address is the setting Connect_MGPRONFCERecepcaoEvento_NFeRecepcaoEvento4.
namespace Connect.MGPRONFCERecepcaoEvento
{
    public class NFeRecepcaoEvento4 : WebServices.NFeRecepcaoEvento4
    {
        public NFeRecepcaoEvento4() : base(Properties.Settings.Default.Connect_MGPRONFCERecepcaoEvento_NFeRecepcaoEvento4) { }
    }
}
