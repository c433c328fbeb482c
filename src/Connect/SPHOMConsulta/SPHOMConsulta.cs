// Client of the SPHOMConsulta web service; the address is the setting Connect_SPHOMConsulta_NFeEvvoNextocolo4.
namespace Connect.SPHOMConsulta
{
    public class NFeEvvoNextocolo4 : WebServices.NFeEvvoNextocolo4
    {
        public NFeEvvoNextocolo4() : base(Properties.Settings.Default.Connect_SPHOMConsulta_NFeEvvoNextocolo4) { }
    }
}
