// Client of the RSHOMInutilizacao web service; the address is the setting Connect_RSHOMInutilizacao_NFeInutilizacao4.
namespace Connect.RSHOMInutilizacao
{
    public class NFeInutilizacao4 : WebServices.NFeInutilizacao4
    {
        public NFeInutilizacao4() : base(Properties.Settings.Default.Connect_RSHOMInutilizacao_NFeInutilizacao4) { }
    }
}
