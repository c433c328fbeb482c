// Client of the SVCANHOMRecepcaoEvento web service; the address is the setting Connect_SVCANHOMRecepcaoEvento_NFeRecepcaoEvento4.
namespace Connect.SVCANHOMRecepcaoEvento
{
    public class NFeRecepcaoEvento4 : WebServices.NFeRecepcaoEvento4
    {
        public NFeRecepcaoEvento4() : base(Properties.Settings.Default.Connect_SVCANHOMRecepcaoEvento_NFeRecepcaoEvento4) { }
    }
}
