// Client of the MGPRONFCEInutilizacao web service; the address is the setting Connect_MGPRONFCEInutilizacao_NFeInutilizacao4.
namespace Connect.MGPRONFCEInutilizacao
{
    public class NFeInutilizacao4 : WebServices.NFeInutilizacao4
    {
        public NFeInutilizacao4() : base(Properties.Settings.Default.Connect_MGPRONFCEInutilizacao_NFeInutilizacao4) { }
    }
}
