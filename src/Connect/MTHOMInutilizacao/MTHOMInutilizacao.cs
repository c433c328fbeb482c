// Client of the MTHOMInutilizacao web service; the address is the setting Connect_MTHOMInutilizacao_NfeInutilizacao4.
namespace Connect.MTHOMInutilizacao
{
    public class NfeInutilizacao4 : WebServices.NFeInutilizacao4
    {
        public NfeInutilizacao4() : base(Properties.Settings.Default.Connect_MTHOMInutilizacao_NfeInutilizacao4) { }
    }
}
