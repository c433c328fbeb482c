// Client of the SVRSPROInutilizacao web service; the address is the setting Connect_SVRSPROInutilizacao_NFeInutilizacao4.
namespace Connect.SVRSPROInutilizacao
{
    public class NFeInutilizacao4 : WebServices.NFeInutilizacao4
    {
        public NFeInutilizacao4() : base(Properties.Settings.Default.Connect_SVRSPROInutilizacao_NFeInutilizacao4) { }
    }
}
