// Client of the RSHOMRecepcaoEvento web service; the address is the setting Connect_RSHOMRecepcaoEvento_NFeRecepcaoEvento4.
namespace Connect.RSHOMRecepcaoEvento
{
    public class NFeRecepcaoEvento4 : WebServices.NFeRecepcaoEvento4
    {
        public NFeRecepcaoEvento4() : base(Properties.Settings.Default.Connect_RSHOMRecepcaoEvento_NFeRecepcaoEvento4) { }
    }
}
