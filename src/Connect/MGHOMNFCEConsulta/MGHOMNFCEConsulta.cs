// Client of the MGHOMNFCEConsulta web service; the address is the setting Connect_MGHOMNFCEConsulta_NFeEvvoNextocolo4.
namespace Connect.MGHOMNFCEConsulta
{
    public class NFeEvvoNextocolo4 : WebServices.NFeEvvoNextocolo4
    {
        public NFeEvvoNextocolo4() : base(Properties.Settings.Default.Connect_MGHOMNFCEConsulta_NFeEvvoNextocolo4) { }
    }
}
