// Client of the RSPRONFCERecepcaoEvento web service; the address is the setting Connect_RSPRONFCERecepcaoEvento_NFeRecepcaoEvento4.
namespace Connect.RSPRONFCERecepcaoEvento
{
    public class NFeRecepcaoEvento4 : WebServices.NFeRecepcaoEvento4
    {
        public NFeRecepcaoEvento4() : base(Properties.Settings.Default.Connect_RSPRONFCERecepcaoEvento_NFeRecepcaoEvento4) { }
    }
}
