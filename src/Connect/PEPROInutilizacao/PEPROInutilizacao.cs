// Client of the PEPROInutilizacao web service; the address is the setting Connect_PEPROInutilizacao_NFeInutilizacao4.
namespace Connect.PEPROInutilizacao
{
    public class NFeInutilizacao4 : WebServices.NFeInutilizacao4
    {
        public NFeInutilizacao4() : base(Properties.Settings.Default.Connect_PEPROInutilizacao_NFeInutilizacao4) { }
    }
}
