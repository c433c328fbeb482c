// Client of the CEPROConsulta web service; the address is the setting Connect_CEPROConsulta_NFeEvvoNextocolo4.
namespace Connect.CEPROConsulta
{
    public class NFeEvvoNextocolo4 : WebServices.NFeEvvoNextocolo4
    {
        public NFeEvvoNextocolo4() : base(Properties.Settings.Default.Connect_CEPROConsulta_NFeEvvoNextocolo4) { }
    }
}
