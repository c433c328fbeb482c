// Client of the GOPRORecepcaoEvento web service; the address is the setting Connect_GOPRORecepcaoEvento_NFeRecepcaoEvento4.
namespace Connect.GOPRORecepcaoEvento
{
    public class NFeRecepcaoEvento4 : WebServices.NFeRecepcaoEvento4
    {
        public NFeRecepcaoEvento4() : base(Properties.Settings.Default.Connect_GOPRORecepcaoEvento_NFeRecepcaoEvento4) { }
    }
}
