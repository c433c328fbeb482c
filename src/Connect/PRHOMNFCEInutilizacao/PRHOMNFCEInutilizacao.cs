// Client of the PRHOMNFCEInutilizacao web service; the address is the setting Connect_PRHOMNFCEInutilizacao_NFeInutilizacao4.
namespace Connect.PRHOMNFCEInutilizacao
{
    public class NFeInutilizacao4 : WebServices.NFeInutilizacao4
    {
        public NFeInutilizacao4() : base(Properties.Settings.Default.Connect_PRHOMNFCEInutilizacao_NFeInutilizacao4) { }
    }
}
