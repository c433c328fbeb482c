// Client of the SVRSHOMNFCEInutilizacao web service; the address is the setting Connect_SVRSHOMNFCEInutilizacao_NFeInutilizacao4.
namespace Connect.SVRSHOMNFCEInutilizacao
{
    public class NFeInutilizacao4 : WebServices.NFeInutilizacao4
    {
        public NFeInutilizacao4() : base(Properties.Settings.Default.Connect_SVRSHOMNFCEInutilizacao_NFeInutilizacao4) { }
    }
}
