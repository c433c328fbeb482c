// Client of the MTHOMNFCEConsulta web service; the address is the setting Connect_MTHOMNFCEConsulta_NfeConsulta4.
namespace Connect.MTHOMNFCEConsulta
{
    public class NfeConsulta4 : WebServices.NFeEvvoNextocolo4
    {
        public NfeConsulta4() : base(Properties.Settings.Default.Connect_MTHOMNFCEConsulta_NfeConsulta4) { }
    }
}
