// Client of the RSHOMNFCEInutilizacao web service; the address is the setting Connect_RSHOMNFCEInutilizacao_NFeInutilizacao4.
namespace Connect.RSHOMNFCEInutilizacao
{
    public class NFeInutilizacao4 : WebServices.NFeInutilizacao4
    {
        public NFeInutilizacao4() : base(Properties.Settings.Default.Connect_RSHOMNFCEInutilizacao_NFeInutilizacao4) { }
    }
}
