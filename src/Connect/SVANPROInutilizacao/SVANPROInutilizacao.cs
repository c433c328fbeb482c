// Client of the SVANPROInutilizacao web service; the address is the setting Connect_SVANPROInutilizacao_NFeInutilizacao4.
namespace Connect.SVANPROInutilizacao
{
    public class NFeInutilizacao4 : WebServices.NFeInutilizacao4
    {
        public NFeInutilizacao4() : base(Properties.Settings.Default.Connect_SVANPROInutilizacao_NFeInutilizacao4) { }
    }
}
