// Client of the AMHOMRecepcaoEvento web service; the address is the setting Connect_AMHOMRecepcaoEvento_RecepcaoEvento4.
namespace Connect.AMHOMRecepcaoEvento
{
    public class RecepcaoEvento4Soap : WebServices.NFeRecepcaoEvento4
    {
        public RecepcaoEvento4Soap() : base(Properties.Settings.Default.Connect_AMHOMRecepcaoEvento_RecepcaoEvento4) { }
    }
}
