// Client of the MTPRONFCERecepcaoEvento web service; the address is the setting Connect_MTPRONFCERecepcaoEvento_RecepcaoEvento4.
namespace Connect.MTPRONFCERecepcaoEvento
{
    public class RecepcaoEvento4 : WebServices.NFeRecepcaoEvento4
    {
        public RecepcaoEvento4() : base(Properties.Settings.Default.Connect_MTPRONFCERecepcaoEvento_RecepcaoEvento4) { }
    }
}
