// Client of the BAPROConsulta web service; the address is the setting Connect_BAPROConsulta_NFeEvvoNextocolo4.
namespace Connect.BAPROConsulta
{
    public class NFeEvvoNextocolo4 : WebServices.NFeEvvoNextocolo4
    {
        public NFeEvvoNextocolo4() : base(Properties.Settings.Default.Connect_BAPROConsulta_NFeEvvoNextocolo4) { }
    }
}
