// Client of the SVCANPRORecepcaoEvento web service; the address is the setting Connect_SVCANPRORecepcaoEvento_NFeRecepcaoEvento4.
namespace Connect.SVCANPRORecepcaoEvento
{
    public class NFeRecepcaoEvento4 : WebServices.NFeRecepcaoEvento4
    {
        public NFeRecepcaoEvento4() : base(Properties.Settings.Default.Connect_SVCANPRORecepcaoEvento_NFeRecepcaoEvento4) { }
    }
}
