// Client of the RSHOMConsulta web service; the address is the setting Connect_RSHOMConsulta_NFeEvvoNextocolo4.
namespace Connect.RSHOMConsulta
{
    public class NFeEvvoNextocolo4 : WebServices.NFeEvvoNextocolo4
    {
        public NFeEvvoNextocolo4() : base(Properties.Settings.Default.Connect_RSHOMConsulta_NFeEvvoNextocolo4) { }
    }
}
