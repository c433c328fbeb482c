// Client of the GOHOMConsulta web service; the address is the setting Connect_GOHOMConsulta_NFeEvvoNextocolo4.
namespace Connect.GOHOMConsulta
{
    public class NFeEvvoNextocolo4 : WebServices.NFeEvvoNextocolo4
    {
        public NFeEvvoNextocolo4() : base(Properties.Settings.Default.Connect_GOHOMConsulta_NFeEvvoNextocolo4) { }
    }
}
