// Client of the MTPROConsulta web service; the address is the setting Connect_MTPROConsulta_NfeConsulta4.
namespace Connect.MTPROConsulta
{
    public class NfeConsulta4 : WebServices.NFeEvvoNextocolo4
    {
        public NfeConsulta4() : base(Properties.Settings.Default.Connect_MTPROConsulta_NfeConsulta4) { }
    }
}
