// Client of the PRPROConsulta web service; the address is the setting Connect_PRPROConsulta_NFeEvvoNextocolo4.
namespace Connect.PRPROConsulta
{
    public class NFeEvvoNextocolo4 : WebServices.NFeEvvoNextocolo4
    {
        public NFeEvvoNextocolo4() : base(Properties.Settings.Default.Connect_PRPROConsulta_NFeEvvoNextocolo4) { }
    }
}
