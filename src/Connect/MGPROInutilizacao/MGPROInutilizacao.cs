// Client of the MGPROInutilizacao web service; the address is the setting Connect_MGPROInutilizacao_NFeInutilizacao4.
namespace Connect.MGPROInutilizacao
{
    public class NFeInutilizacao4 : WebServices.NFeInutilizacao4
    {
        public NFeInutilizacao4() : base(Properties.Settings.Default.Connect_MGPROInutilizacao_NFeInutilizacao4) { }
    }
}
