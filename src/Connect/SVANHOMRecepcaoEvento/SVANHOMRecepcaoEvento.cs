// Client of the SVANHOMRecepcaoEvento web service; the address is the setting Connect_SVANHOMRecepcaoEvento_NFeRecepcaoEvento4.
namespace Connect.SVANHOMRecepcaoEvento
{
    public class NFeRecepcaoEvento4 : WebServices.NFeRecepcaoEvento4
    {
        public NFeRecepcaoEvento4() : base(Properties.Settings.Default.Connect_SVANHOMRecepcaoEvento_NFeRecepcaoEvento4) { }
    }
}
