// Client of the SVCANPROInutilizacao web service; the address is the setting Connect_SVCANPROInutilizacao_NFeInutilizacao4.
namespace Connect.SVCANPROInutilizacao
{
    public class NFeInutilizacao4 : WebServices.NFeInutilizacao4
    {
        public NFeInutilizacao4() : base(Properties.Settings.Default.Connect_SVCANPROInutilizacao_NFeInutilizacao4) { }
    }
}
