// Client of the MTPRONFCEInutilizacao web service; the address is the setting Connect_MTPRONFCEInutilizacao_NfeInutilizacao4.
namespace Connect.MTPRONFCEInutilizacao
{
    public class NfeInutilizacao4 : WebServices.NFeInutilizacao4
    {
        public NfeInutilizacao4() : base(Properties.Settings.Default.Connect_MTPRONFCEInutilizacao_NfeInutilizacao4) { }
    }
}
