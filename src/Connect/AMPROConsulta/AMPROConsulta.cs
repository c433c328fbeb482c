// Client of the AMPROConsulta web service; the address is the setting Connect_AMPROConsulta_NfeConsulta4.
namespace Connect.AMPROConsulta
{
    public class NfeConsulta4Soap : WebServices.NFeEvvoNextocolo4
    {
        public NfeConsulta4Soap() : base(Properties.Settings.Default.Connect_AMPROConsulta_NfeConsulta4) { }
    }
}
