// Client of the MTHOMNFCEInutilizacao web service; the address is the setting Connect_MTHOMNFCEInutilizacao_NfeInutilizacao4.
namespace Connect.MTHOMNFCEInutilizacao
{
    public class NfeInutilizacao4 : WebServices.NFeInutilizacao4
    {
        public NfeInutilizacao4() : base(Properties.Settings.Default.Connect_MTHOMNFCEInutilizacao_NfeInutilizacao4) { }
    }
}
