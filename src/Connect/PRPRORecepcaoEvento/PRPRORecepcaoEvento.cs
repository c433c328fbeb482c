// Client of the PRPRORecepcaoEvento web service; the address is the setting Connect_PRPRORecepcaoEvento_NFeRecepcaoEvento4.
namespace Connect.PRPRORecepcaoEvento
{
    public class NFeRecepcaoEvento4 : WebServices.NFeRecepcaoEvento4
    {
        public NFeRecepcaoEvento4() : base(Properties.Settings.Default.Connect_PRPRORecepcaoEvento_NFeRecepcaoEvento4) { }
    }
}
