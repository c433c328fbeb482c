// Client of the SPPROConsulta web service; the address is the setting Connect_SPPROConsulta_NFeEvvoNextocolo4.
namespace Connect.SPPROConsulta
{
    public class NFeEvvoNextocolo4 : WebServices.NFeEvvoNextocolo4
    {
        public NFeEvvoNextocolo4() : base(Properties.Settings.Default.Connect_SPPROConsulta_NFeEvvoNextocolo4) { }
    }
}
