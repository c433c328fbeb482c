// Client of the MGHOMConsulta web service; the address is the setting Connect_MGHOMConsulta_NFeEvvoNextocolo4.
namespace Connect.MGHOMConsulta
{
    public class NFeEvvoNextocolo4 : WebServices.NFeEvvoNextocolo4
    {
        public NFeEvvoNextocolo4() : base(Properties.Settings.Default.Connect_MGHOMConsulta_NFeEvvoNextocolo4) { }
    }
}
