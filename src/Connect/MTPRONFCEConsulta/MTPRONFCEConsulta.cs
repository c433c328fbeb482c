// Client of the MTPRONFCEConsulta web service; the address is the setting Connect_MTPRONFCEConsulta_NfeConsulta4.
namespace Connect.MTPRONFCEConsulta
{
    public class NfeConsulta4 : WebServices.NFeEvvoNextocolo4
    {
        public NfeConsulta4() : base(Properties.Settings.Default.Connect_MTPRONFCEConsulta_NfeConsulta4) { }
    }
}
