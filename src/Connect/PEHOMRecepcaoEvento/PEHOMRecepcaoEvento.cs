// Client of the PEHOMRecepcaoEvento web service; the address is the setting Connect_PEHOMRecepcaoEvento_NFeRecepcaoEvento4.
namespace Connect.PEHOMRecepcaoEvento
{
    public class NFeRecepcaoEvento4 : WebServices.NFeRecepcaoEvento4
    {
        public NFeRecepcaoEvento4() : base(Properties.Settings.Default.Connect_PEHOMRecepcaoEvento_NFeRecepcaoEvento4) { }
    }
}
