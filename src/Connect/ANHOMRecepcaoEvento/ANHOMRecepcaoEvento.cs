// Client of the ANHOMRecepcaoEvento web service; the address is the setting Connect_ANHOMRecepcaoEvento_NFeRecepcaoEvento4.
namespace Connect.ANHOMRecepcaoEvento
{
    public class NFeRecepcaoEvento4 : WebServices.NFeRecepcaoEvento4
    {
        public NFeRecepcaoEvento4() : base(Properties.Settings.Default.Connect_ANHOMRecepcaoEvento_NFeRecepcaoEvento4) { }
    }
}
