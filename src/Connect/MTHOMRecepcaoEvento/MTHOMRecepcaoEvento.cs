// Client of the MTHOMRecepcaoEvento web service; the address is the setting Connect_MTHOMRecepcaoEvento_RecepcaoEvento4.
namespace Connect.MTHOMRecepcaoEvento
{
    public class RecepcaoEvento4 : WebServices.NFeRecepcaoEvento4
    {
        public RecepcaoEvento4() : base(Properties.Settings.Default.Connect_MTHOMRecepcaoEvento_RecepcaoEvento4) { }
    }
}
