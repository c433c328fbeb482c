// Client of the PRHOMConsulta web service; the address is the setting Connect_PRHOMConsulta_NFeEvvoNextocolo4.
namespace Connect.PRHOMConsulta
{
    public class NFeEvvoNextocolo4 : WebServices.NFeEvvoNextocolo4
    {
        public NFeEvvoNextocolo4() : base(Properties.Settings.Default.Connect_PRHOMConsulta_NFeEvvoNextocolo4) { }
    }
}
