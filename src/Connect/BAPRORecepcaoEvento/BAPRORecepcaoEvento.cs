// Client of the BAPRORecepcaoEvento web service; the address is the setting Connect_BAPRORecepcaoEvento_NFeRecepcaoEvento4.
namespace Connect.BAPRORecepcaoEvento
{
    public class NFeRecepcaoEvento4 : WebServices.NFeRecepcaoEvento4
    {
        public NFeRecepcaoEvento4() : base(Properties.Settings.Default.Connect_BAPRORecepcaoEvento_NFeRecepcaoEvento4) { }
    }
}
