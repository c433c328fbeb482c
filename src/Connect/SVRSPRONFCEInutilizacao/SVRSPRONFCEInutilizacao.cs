// Client of the SVRSPRONFCEInutilizacao web service; the address is the setting Connect_SVRSPRONFCEInutilizacao_NFeInutilizacao4.
namespace Connect.SVRSPRONFCEInutilizacao
{
    public class NFeInutilizacao4 : WebServices.NFeInutilizacao4
    {
        public NFeInutilizacao4() : base(Properties.Settings.Default.Connect_SVRSPRONFCEInutilizacao_NFeInutilizacao4) { }
    }
}
