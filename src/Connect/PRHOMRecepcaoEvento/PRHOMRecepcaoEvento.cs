// Client of the PRHOMRecepcaoEvento web service; the address is the setting Connect_PRHOMRecepcaoEvento_NFeRecepcaoEvento4.
namespace Connect.PRHOMRecepcaoEvento
{
    public class NFeRecepcaoEvento4 : WebServices.NFeRecepcaoEvento4
    {
        public NFeRecepcaoEvento4() : base(Properties.Settings.Default.Connect_PRHOMRecepcaoEvento_NFeRecepcaoEvento4) { }
    }
}
