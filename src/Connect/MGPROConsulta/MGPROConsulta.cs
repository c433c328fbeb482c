// Client of the MGPROConsulta web service; the address is the setting Connect_MGPROConsulta_NFeEvvoNextocolo4.
namespace Connect.MGPROConsulta
{
    public class NFeEvvoNextocolo4 : WebServices.NFeEvvoNextocolo4
    {
        public NFeEvvoNextocolo4() : base(Properties.Settings.Default.Connect_MGPROConsulta_NFeEvvoNextocolo4) { }
    }
}
