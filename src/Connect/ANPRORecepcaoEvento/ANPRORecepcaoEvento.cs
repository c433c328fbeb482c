// Client of the ANPRORecepcaoEvento web service; the address is the setting Connect_ANPRORecepcaoEvento_NFeRecepcaoEvento4.
namespace Connect.ANPRORecepcaoEvento
{
    public class NFeRecepcaoEvento4 : WebServices.NFeRecepcaoEvento4
    {
        public NFeRecepcaoEvento4() : base(Properties.Settings.Default.Connect_ANPRORecepcaoEvento_NFeRecepcaoEvento4) { }
    }
}
