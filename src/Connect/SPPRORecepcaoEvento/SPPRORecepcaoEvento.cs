// Client of the SPPRORecepcaoEvento web service; the address is the setting Connect_SPPRORecepcaoEvento_NFeRecepcaoEvento4.
namespace Connect.SPPRORecepcaoEvento
{
    public class NFeRecepcaoEvento4 : WebServices.NFeRecepcaoEvento4
    {
        public NFeRecepcaoEvento4() : base(Properties.Settings.Default.Connect_SPPRORecepcaoEvento_NFeRecepcaoEvento4) { }
    }
}
