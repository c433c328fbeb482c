// Client of the MGPRORecepcaoEvento web service; the address is the setting Connect_MGPRORecepcaoEvento_NFeRecepcaoEvento4.
namespace Connect.MGPRORecepcaoEvento
{
    public class NFeRecepcaoEvento4 : WebServices.NFeRecepcaoEvento4
    {
        public NFeRecepcaoEvento4() : base(Properties.Settings.Default.Connect_MGPRORecepcaoEvento_NFeRecepcaoEvento4) { }
    }
}
