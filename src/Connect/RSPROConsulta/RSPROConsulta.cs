// Client of the RSPROConsulta web service; the address is the setting Connect_RSPROConsulta_NFeEvvoNextocolo4.
namespace Connect.RSPROConsulta
{
    public class NFeEvvoNextocolo4 : WebServices.NFeEvvoNextocolo4
    {
        public NFeEvvoNextocolo4() : base(Properties.Settings.Default.Connect_RSPROConsulta_NFeEvvoNextocolo4) { }
    }
}
