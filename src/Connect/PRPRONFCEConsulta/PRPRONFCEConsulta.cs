// Client of the PRPRONFCEConsulta web service; the address is the setting Connect_PRPRONFCEConsulta_NFeEvvoNextocolo4.
namespace Connect.PRPRONFCEConsulta
{
    public class NFeEvvoNextocolo4 : WebServices.NFeEvvoNextocolo4
    {
        public NFeEvvoNextocolo4() : base(Properties.Settings.Default.Connect_PRPRONFCEConsulta_NFeEvvoNextocolo4) { }
    }
}
