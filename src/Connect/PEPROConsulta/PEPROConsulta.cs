// Client of the PEPROConsulta web service; the address is the setting Connect_PEPROConsulta_NFeEvvoNextocolo4.
namespace Connect.PEPROConsulta
{
    public class NFeEvvoNextocolo4 : WebServices.NFeEvvoNextocolo4
    {
        public NFeEvvoNextocolo4() : base(Properties.Settings.Default.Connect_PEPROConsulta_NFeEvvoNextocolo4) { }
    }
}
