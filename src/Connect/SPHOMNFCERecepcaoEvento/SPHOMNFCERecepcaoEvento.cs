// Client of the SPHOMNFCERecepcaoEvento web service; the address is the setting Connect_SPHOMNFCERecepcaoEvento_NFeRecepcaoEvento4.
namespace Connect.SPHOMNFCERecepcaoEvento
{
    public class NFeRecepcaoEvento4 : WebServices.NFeRecepcaoEvento4
    {
        public NFeRecepcaoEvento4() : base(Properties.Settings.Default.Connect_SPHOMNFCERecepcaoEvento_NFeRecepcaoEvento4) { }
    }
}
