// Client of the SVRSHOMRecepcaoEvento web service; the address is the setting Connect_SVRSHOMRecepcaoEvento_NFeRecepcaoEvento4.
namespace Connect.SVRSHOMRecepcaoEvento
{
    public class NFeRecepcaoEvento4 : WebServices.NFeRecepcaoEvento4
    {
        public NFeRecepcaoEvento4() : base(Properties.Settings.Default.Connect_SVRSHOMRecepcaoEvento_NFeRecepcaoEvento4) { }
    }
}
