// Client of the SVCANHOMConsulta web service; the address is the setting Connect_SVCANHOMConsulta_NFeEvvoNextocolo4.
namespace Connect.SVCANHOMConsulta
{
    public class NFeEvvoNextocolo4 : WebServices.NFeEvvoNextocolo4
    {
        public NFeEvvoNextocolo4() : base(Properties.Settings.Default.Connect_SVCANHOMConsulta_NFeEvvoNextocolo4) { }
    }
}
