// Client of the PEPRORecepcaoEvento web service; the address is the setting Connect_PEPRORecepcaoEvento_NFeRecepcaoEvento4.
namespace Connect.PEPRORecepcaoEvento
{
    public class NFeRecepcaoEvento4 : WebServices.NFeRecepcaoEvento4
    {
        public NFeRecepcaoEvento4() : base(Properties.Settings.Default.Connect_PEPRORecepcaoEvento_NFeRecepcaoEvento4) { }
    }
}
