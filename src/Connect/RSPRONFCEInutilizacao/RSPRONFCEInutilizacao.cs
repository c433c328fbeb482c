// Client of the RSPRONFCEInutilizacao web service; the address is the setting Connect_RSPRONFCEInutilizacao_NFeInutilizacao4.
namespace Connect.RSPRONFCEInutilizacao
{
    public class NFeInutilizacao4 : WebServices.NFeInutilizacao4
    {
        public NFeInutilizacao4() : base(Properties.Settings.Default.Connect_RSPRONFCEInutilizacao_NFeInutilizacao4) { }
    }
}
