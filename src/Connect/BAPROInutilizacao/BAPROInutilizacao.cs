// Client of the BAPROInutilizacao web service; the address is the setting Connect_BAPROInutilizacao_NFeInutilizacao4.
namespace Connect.BAPROInutilizacao
{
    public class NFeInutilizacao4 : WebServices.NFeInutilizacao4
    {
        public NFeInutilizacao4() : base(Properties.Settings.Default.Connect_BAPROInutilizacao_NFeInutilizacao4) { }
    }
}
