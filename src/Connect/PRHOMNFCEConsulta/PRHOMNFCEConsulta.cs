// Client of the PRHOMNFCEConsulta web service; the address is the setting Connect_PRHOMNFCEConsulta_NFeEvvoNextocolo4.
namespace Connect.PRHOMNFCEConsulta
{
    public class NFeEvvoNextocolo4 : WebServices.NFeEvvoNextocolo4
    {
        public NFeEvvoNextocolo4() : base(Properties.Settings.Default.Connect_PRHOMNFCEConsulta_NFeEvvoNextocolo4) { }
    }
}
