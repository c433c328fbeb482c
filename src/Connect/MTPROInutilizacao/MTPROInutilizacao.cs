// Client of the MTPROInutilizacao web service; the address is the setting Connect_MTPROInutilizacao_NfeInutilizacao4.
namespace Connect.MTPROInutilizacao
{
    public class NfeInutilizacao4 : WebServices.NFeInutilizacao4
    {
        public NfeInutilizacao4() : base(Properties.Settings.Default.Connect_MTPROInutilizacao_NfeInutilizacao4) { }
    }
}
