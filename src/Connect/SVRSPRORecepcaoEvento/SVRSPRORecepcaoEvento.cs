// Client of the SVRSPRORecepcaoEvento web service; the address is the setting Connect_SVRSPRORecepcaoEvento_NFeRecepcaoEvento4.
namespace Connect.SVRSPRORecepcaoEvento
{
    public class NFeRecepcaoEvento4 : WebServices.NFeRecepcaoEvento4
    {
        public NFeRecepcaoEvento4() : base(Properties.Settings.Default.Connect_SVRSPRORecepcaoEvento_NFeRecepcaoEvento4) { }
    }
}
