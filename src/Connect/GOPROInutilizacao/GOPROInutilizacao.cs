// Client of the GOPROInutilizacao web service; the address is the setting Connect_GOPROInutilizacao_NFeInutilizacao4.
namespace Connect.GOPROInutilizacao
{
    public class NFeInutilizacao4 : WebServices.NFeInutilizacao4
    {
        public NFeInutilizacao4() : base(Properties.Settings.Default.Connect_GOPROInutilizacao_NFeInutilizacao4) { }
    }
}
