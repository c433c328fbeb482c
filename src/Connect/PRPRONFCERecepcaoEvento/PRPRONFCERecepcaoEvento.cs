// Client of the PRPRONFCERecepcaoEvento web service; the address is the setting Connect_PRPRONFCERecepcaoEvento_NFeRecepcaoEvento4.
namespace Connect.PRPRONFCERecepcaoEvento
{
    public class NFeRecepcaoEvento4 : WebServices.NFeRecepcaoEvento4
    {
        public NFeRecepcaoEvento4() : base(Properties.Settings.Default.Connect_PRPRONFCERecepcaoEvento_NFeRecepcaoEvento4) { }
    }
}
