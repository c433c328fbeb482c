// Client of the SPHOMRecepcaoEvento web service; the address is the setting Connect_SPHOMRecepcaoEvento_NFeRecepcaoEvento4.
namespace Connect.SPHOMRecepcaoEvento
{
    public class NFeRecepcaoEvento4 : WebServices.NFeRecepcaoEvento4
    {
        public NFeRecepcaoEvento4() : base(Properties.Settings.Default.Connect_SPHOMRecepcaoEvento_NFeRecepcaoEvento4) { }
    }
}
