// Client of the CEHOMRecepcaoEvento web service; the address is the setting Connect_CEHOMRecepcaoEvento_NFeRecepcaoEvento4.
namespace Connect.CEHOMRecepcaoEvento
{
    public class NFeRecepcaoEvento4 : WebServices.NFeRecepcaoEvento4
    {
        public NFeRecepcaoEvento4() : base(Properties.Settings.Default.Connect_CEHOMRecepcaoEvento_NFeRecepcaoEvento4) { }
    }
}
