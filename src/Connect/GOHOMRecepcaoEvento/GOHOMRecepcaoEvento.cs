// Client of the GOHOMRecepcaoEvento web service; the address is the setting Connect_GOHOMRecepcaoEvento_NFeRecepcaoEvento4.
namespace Connect.GOHOMRecepcaoEvento
{
    public class NFeRecepcaoEvento4 : WebServices.NFeRecepcaoEvento4
    {
        public NFeRecepcaoEvento4() : base(Properties.Settings.Default.Connect_GOHOMRecepcaoEvento_NFeRecepcaoEvento4) { }
    }
}
