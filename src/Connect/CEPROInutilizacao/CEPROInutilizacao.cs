// Client of the CEPROInutilizacao web service; the address is the setting Connect_CEPROInutilizacao_NFeInutilizacao4.
namespace Connect.CEPROInutilizacao
{
    public class NFeInutilizacao4 : WebServices.NFeInutilizacao4
    {
        public NFeInutilizacao4() : base(Properties.Settings.Default.Connect_CEPROInutilizacao_NFeInutilizacao4) { }
    }
}
