// Client of the RSPRORecepcaoEvento web service; the address is the setting Connect_RSPRORecepcaoEvento_NFeRecepcaoEvento4.
namespace Connect.RSPRORecepcaoEvento
{
    public class NFeRecepcaoEvento4 : WebServices.NFeRecepcaoEvento4
    {
        public NFeRecepcaoEvento4() : base(Properties.Settings.Default.Connect_RSPRORecepcaoEvento_NFeRecepcaoEvento4) { }
    }
}
