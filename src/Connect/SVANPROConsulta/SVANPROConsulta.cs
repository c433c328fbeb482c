// Client of the SVANPROConsulta web service; the address is the setting Connect_SVANPROConsulta_NFeEvvoNextocolo4.
namespace Connect.SVANPROConsulta
{
    public class NFeEvvoNextocolo4 : WebServices.NFeEvvoNextocolo4
    {
        public NFeEvvoNextocolo4() : base(Properties.Settings.Default.Connect_SVANPROConsulta_NFeEvvoNextocolo4) { }
    }
}
