// Client of the PEHOMConsulta web service; the address is the setting Connect_PEHOMConsulta_NFeEvvoNextocolo4.
namespace Connect.PEHOMConsulta
{
    public class NFeEvvoNextocolo4 : WebServices.NFeEvvoNextocolo4
    {
        public NFeEvvoNextocolo4() : base(Properties.Settings.Default.Connect_PEHOMConsulta_NFeEvvoNextocolo4) { }
    }
}
