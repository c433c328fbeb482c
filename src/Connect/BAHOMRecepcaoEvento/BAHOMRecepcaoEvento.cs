// Client of the BAHOMRecepcaoEvento web service; the address is the setting Connect_BAHOMRecepcaoEvento_NFeRecepcaoEvento4.
namespace Connect.BAHOMRecepcaoEvento
{
    public class NFeRecepcaoEvento4 : WebServices.NFeRecepcaoEvento4
    {
        public NFeRecepcaoEvento4() : base(Properties.Settings.Default.Connect_BAHOMRecepcaoEvento_NFeRecepcaoEvento4) { }
    }
}
