// Client of the SVANPRORecepcaoEvento web service; the address is the setting Connect_SVANPRORecepcaoEvento_NFeRecepcaoEvento4.
namespace Connect.SVANPRORecepcaoEvento
{
    public class NFeRecepcaoEvento4 : WebServices.NFeRecepcaoEvento4
    {
        public NFeRecepcaoEvento4() : base(Properties.Settings.Default.Connect_SVANPRORecepcaoEvento_NFeRecepcaoEvento4) { }
    }
}
