// Client of the MTPRORecepcaoEvento web service; the address is the setting Connect_MTPRORecepcaoEvento_RecepcaoEvento4.
namespace Connect.MTPRORecepcaoEvento
{
    public class RecepcaoEvento4 : WebServices.NFeRecepcaoEvento4
    {
        public RecepcaoEvento4() : base(Properties.Settings.Default.Connect_MTPRORecepcaoEvento_RecepcaoEvento4) { }
    }
}
