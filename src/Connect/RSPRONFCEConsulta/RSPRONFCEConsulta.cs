// Client of the RSPRONFCEConsulta web service; the address is the setting Connect_RSPRONFCEConsulta_NFeEvvoNextocolo4.
namespace Connect.RSPRONFCEConsulta
{
    public class NFeEvvoNextocolo4 : WebServices.NFeEvvoNextocolo4
    {
        public NFeEvvoNextocolo4() : base(Properties.Settings.Default.Connect_RSPRONFCEConsulta_NFeEvvoNextocolo4) { }
    }
}
