// Client of the SPPRONFCEInutilizacao web service; the address is the setting Connect_SPPRONFCEInutilizacao_NFeInutilizacao4.
namespace Connect.SPPRONFCEInutilizacao
{
    public class NFeInutilizacao4 : WebServices.NFeInutilizacao4
    {
        public NFeInutilizacao4() : base(Properties.Settings.Default.Connect_SPPRONFCEInutilizacao_NFeInutilizacao4) { }
    }
}
