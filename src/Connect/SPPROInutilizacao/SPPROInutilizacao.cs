// Client of the SPPROInutilizacao web service; the address is the setting Connect_SPPROInutilizacao_NFeInutilizacao4.
namespace Connect.SPPROInutilizacao
{
    public class NFeInutilizacao4 : WebServices.NFeInutilizacao4
    {
        public NFeInutilizacao4() : base(Properties.Settings.Default.Connect_SPPROInutilizacao_NFeInutilizacao4) { }
    }
}
