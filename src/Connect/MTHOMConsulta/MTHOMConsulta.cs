// Client of the MTHOMConsulta web service; the address is the setting Connect_MTHOMConsulta_NfeConsulta4.
namespace Connect.MTHOMConsulta
{
    public class NfeConsulta4 : WebServices.NFeEvvoNextocolo4
    {
        public NfeConsulta4() : base(Properties.Settings.Default.Connect_MTHOMConsulta_NfeConsulta4) { }
    }
}
