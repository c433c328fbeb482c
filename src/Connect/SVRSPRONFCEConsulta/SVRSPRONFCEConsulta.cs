// Client of the SVRSPRONFCEConsulta web service; the address is the setting Connect_SVRSPRONFCEConsulta_NFeEvvoNextocolo4.
namespace Connect.SVRSPRONFCEConsulta
{
    public class NFeEvvoNextocolo4 : WebServices.NFeEvvoNextocolo4
    {
        public NFeEvvoNextocolo4() : base(Properties.Settings.Default.Connect_SVRSPRONFCEConsulta_NFeEvvoNextocolo4) { }
    }
}
