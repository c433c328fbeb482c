// Client of the MGPRONFCEConsulta web service; the address is the setting Connect_MGPRONFCEConsulta_NFeEvvoNextocolo4.
namespace Connect.MGPRONFCEConsulta
{
    public class NFeEvvoNextocolo4 : WebServices.NFeEvvoNextocolo4
    {
        public NFeEvvoNextocolo4() : base(Properties.Settings.Default.Connect_MGPRONFCEConsulta_NFeEvvoNextocolo4) { }
    }
}
