// Client of the AMHOMConsulta web service; the address is the setting Connect_AMHOMConsulta_NfeConsulta4.
namespace Connect.AMHOMConsulta
{
    public class NfeConsulta4Soap : WebServices.NFeEvvoNextocolo4
    {
        public NfeConsulta4Soap() : base(Properties.Settings.Default.Connect_AMHOMConsulta_NfeConsulta4) { }
    }
}
