// Client of the SPHOMNFCEInutilizacao web service; the address is the setting Connect_SPHOMNFCEInutilizacao_NFeInutilizacao4.
namespace Connect.SPHOMNFCEInutilizacao
{
    public class NFeInutilizacao4 : WebServices.NFeInutilizacao4
    {
        public NFeInutilizacao4() : base(Properties.Settings.Default.Connect_SPHOMNFCEInutilizacao_NFeInutilizacao4) { }
    }
}
