// Client of the CEPRORecepcaoEvento web service; the address is the setting Connect_CEPRORecepcaoEvento_NFeRecepcaoEvento4.
namespace Connect.CEPRORecepcaoEvento
{
    public class NFeRecepcaoEvento4 : WebServices.NFeRecepcaoEvento4
    {
        public NFeRecepcaoEvento4() : base(Properties.Settings.Default.Connect_CEPRORecepcaoEvento_NFeRecepcaoEvento4) { }
    }
}
