// Client of the MGHOMNFCEInutilizacao web service; the address is the setting Connect_MGHOMNFCEInutilizacao_NFeInutilizacao4.
namespace Connect.MGHOMNFCEInutilizacao
{
    public class NFeInutilizacao4 : WebServices.NFeInutilizacao4
    {
        public NFeInutilizacao4() : base(Properties.Settings.Default.Connect_MGHOMNFCEInutilizacao_NFeInutilizacao4) { }
    }
}
