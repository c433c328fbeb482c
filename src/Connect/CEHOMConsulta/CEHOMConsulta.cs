// Client of the CEHOMConsulta web service; the address is the setting Connect_CEHOMConsulta_NFeEvvoNextocolo4.
namespace Connect.CEHOMConsulta
{
    public class NFeEvvoNextocolo4 : WebServices.NFeEvvoNextocolo4
    {
        public NFeEvvoNextocolo4() : base(Properties.Settings.Default.Connect_CEHOMConsulta_NFeEvvoNextocolo4) { }
    }
}
