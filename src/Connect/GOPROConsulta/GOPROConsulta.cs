// Client of the GOPROConsulta web service; the address is the setting Connect_GOPROConsulta_NFeEvvoNextocolo4.
namespace Connect.GOPROConsulta
{
    public class NFeEvvoNextocolo4 : WebServices.NFeEvvoNextocolo4
    {
        public NFeEvvoNextocolo4() : base(Properties.Settings.Default.Connect_GOPROConsulta_NFeEvvoNextocolo4) { }
    }
}
