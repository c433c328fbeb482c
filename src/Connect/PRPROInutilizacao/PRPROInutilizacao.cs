// Client of the PRPROInutilizacao web service; the address is the setting Connect_PRPROInutilizacao_NFeInutilizacao4.
namespace Connect.PRPROInutilizacao
{
    public class NFeInutilizacao4 : WebServices.NFeInutilizacao4
    {
        public NFeInutilizacao4() : base(Properties.Settings.Default.Connect_PRPROInutilizacao_NFeInutilizacao4) { }
    }
}
