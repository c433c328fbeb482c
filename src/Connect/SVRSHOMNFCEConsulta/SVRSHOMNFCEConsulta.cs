// Client of the SVRSHOMNFCEConsulta web service; the address is the setting Connect_SVRSHOMNFCEConsulta_NFeEvvoNextocolo4.
namespace Connect.SVRSHOMNFCEConsulta
{
    public class NFeEvvoNextocolo4 : WebServices.NFeEvvoNextocolo4
    {
        public NFeEvvoNextocolo4() : base(Properties.Settings.Default.Connect_SVRSHOMNFCEConsulta_NFeEvvoNextocolo4) { }
    }
}
