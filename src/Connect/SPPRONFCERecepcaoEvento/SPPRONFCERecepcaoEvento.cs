// Client of the SPPRONFCERecepcaoEvento web service; the address is the setting Connect_SPPRONFCERecepcaoEvento_NFeRecepcaoEvento4.
namespace Connect.SPPRONFCERecepcaoEvento
{
    public class NFeRecepcaoEvento4 : WebServices.NFeRecepcaoEvento4
    {
        public NFeRecepcaoEvento4() : base(Properties.Settings.Default.Connect_SPPRONFCERecepcaoEvento_NFeRecepcaoEvento4) { }
    }
}
