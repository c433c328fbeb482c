// Client of the BAHOMConsulta web service; the address is the setting Connect_BAHOMConsulta_NFeEvvoNextocolo4.
namespace Connect.BAHOMConsulta
{
    public class NFeEvvoNextocolo4 : WebServices.NFeEvvoNextocolo4
    {
        public NFeEvvoNextocolo4() : base(Properties.Settings.Default.Connect_BAHOMConsulta_NFeEvvoNextocolo4) { }
    }
}
