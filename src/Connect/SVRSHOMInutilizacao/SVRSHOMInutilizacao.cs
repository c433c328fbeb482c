// Client of the SVRSHOMInutilizacao web service; the address is the setting Connect_SVRSHOMInutilizacao_NFeInutilizacao4.
namespace Connect.SVRSHOMInutilizacao
{
    public class NFeInutilizacao4 : WebServices.NFeInutilizacao4
    {
        public NFeInutilizacao4() : base(Properties.Settings.Default.Connect_SVRSHOMInutilizacao_NFeInutilizacao4) { }
    }
}
