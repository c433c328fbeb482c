// Client of the SVRSHomConsulta web service; the address is the setting Connect_SVRSHomConsulta_NFeEvvoNextocolo4.
namespace Connect.SVRSHomConsulta
{
    public class NFeEvvoNextocolo4 : WebServices.NFeEvvoNextocolo4
    {
        public NFeEvvoNextocolo4() : base(Properties.Settings.Default.Connect_SVRSHomConsulta_NFeEvvoNextocolo4) { }
    }
}
