// Client of the SVANHOMConsulta web service; the address is the setting Connect_SVANHOMConsulta_NFeEvvoNextocolo4.
namespace Connect.SVANHOMConsulta
{
    public class NFeEvvoNextocolo4 : WebServices.NFeEvvoNextocolo4
    {
        public NFeEvvoNextocolo4() : base(Properties.Settings.Default.Connect_SVANHOMConsulta_NFeEvvoNextocolo4) { }
    }
}
