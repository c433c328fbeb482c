// Client of the SVCANPROConsulta web service; the address is the setting Connect_SVCANPROConsulta_NFeEvvoNextocolo4.
namespace Connect.SVCANPROConsulta
{
    public class NFeEvvoNextocolo4 : WebServices.NFeEvvoNextocolo4
    {
        public NFeEvvoNextocolo4() : base(Properties.Settings.Default.Connect_SVCANPROConsulta_NFeEvvoNextocolo4) { }
    }
}
