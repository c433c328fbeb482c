// Client of the MGHOMRecepcaoEvento web service; the address is the setting Connect_MGHOMRecepcaoEvento_NFeRecepcaoEvento4.
namespace Connect.MGHOMRecepcaoEvento
{
    public class NFeRecepcaoEvento4 : WebServices.NFeRecepcaoEvento4
    {
        public NFeRecepcaoEvento4() : base(Properties.Settings.Default.Connect_MGHOMRecepcaoEvento_NFeRecepcaoEvento4) { }
    }
}
