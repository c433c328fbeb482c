// Client of the RSPROInutilizacao web service; the address is the setting Connect_RSPROInutilizacao_NFeInutilizacao4.
namespace Connect.RSPROInutilizacao
{
    public class NFeInutilizacao4 : WebServices.NFeInutilizacao4
    {
        public NFeInutilizacao4() : base(Properties.Settings.Default.Connect_RSPROInutilizacao_NFeInutilizacao4) { }
    }
}
