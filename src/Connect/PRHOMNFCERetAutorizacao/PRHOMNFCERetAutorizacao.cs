// Client of the PRHOMNFCERetAutorizacao web service; the address is the setting Connect_PRHOMNFCERetAutorizacao_NFeRetAutorizacao4.
namespace Connect.PRHOMNFCERetAutorizacao
{
    public class NFeRetAutorizacao4 : WebServices.NFeRetAutorizacao4
    {
        public NFeRetAutorizacao4() : base(Properties.Settings.Default.Connect_PRHOMNFCERetAutorizacao_NFeRetAutorizacao4) { }
    }
}
