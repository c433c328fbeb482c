// Client of the AMPROInutilizacao web service; the address is the setting Connect_AMPROInutilizacao_NfeInutilizacao4.
namespace Connect.AMPROInutilizacao
{
    public class NfeInutilizacao4Soap : WebServices.NFeInutilizacao4
    {
        public NfeInutilizacao4Soap() : base(Properties.Settings.Default.Connect_AMPROInutilizacao_NfeInutilizacao4) { }
    }
}
