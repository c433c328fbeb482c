// Client of the SVRSPROConsulta web service; the address is the setting Connect_SVRSPROConsulta_NFeEvvoNextocolo4.
namespace Connect.SVRSPROConsulta
{
    public class NFeEvvoNextocolo4 : WebServices.NFeEvvoNextocolo4
    {
        public NFeEvvoNextocolo4() : base(Properties.Settings.Default.Connect_SVRSPROConsulta_NFeEvvoNextocolo4) { }
    }
}
