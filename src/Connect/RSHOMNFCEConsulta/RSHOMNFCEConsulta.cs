// Client of the RSHOMNFCEConsulta web service; the address is the setting Connect_RSHOMNFCEConsulta_NFeEvvoNextocolo4.
namespace Connect.RSHOMNFCEConsulta
{
    public class NFeEvvoNextocolo4 : WebServices.NFeEvvoNextocolo4
    {
        public NFeEvvoNextocolo4() : base(Properties.Settings.Default.Connect_RSHOMNFCEConsulta_NFeEvvoNextocolo4) { }
    }
}
