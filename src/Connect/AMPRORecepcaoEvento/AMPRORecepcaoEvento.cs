// Client of the AMPRORecepcaoEvento web service; the address is the setting Connect_AMPRORecepcaoEvento_RecepcaoEvento4.
namespace Connect.AMPRORecepcaoEvento
{
    public class RecepcaoEvento4Soap : WebServices.NFeRecepcaoEvento4
    {
        public RecepcaoEvento4Soap() : base(Properties.Settings.Default.Connect_AMPRORecepcaoEvento_RecepcaoEvento4) { }
    }
}
