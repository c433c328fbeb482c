// Client of the PRPRONFCEInutilizacao web service; the address is the setting Connect_PRPRONFCEInutilizacao_NFeInutilizacao4.
namespace Connect.PRPRONFCEInutilizacao
{
    public class NFeInutilizacao4 : WebServices.NFeInutilizacao4
    {
        public NFeInutilizacao4() : base(Properties.Settings.Default.Connect_PRPRONFCEInutilizacao_NFeInutilizacao4) { }
    }
}
