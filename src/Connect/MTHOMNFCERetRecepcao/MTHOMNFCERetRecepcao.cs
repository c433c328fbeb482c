// Client of the MTHOMNFCERetRecepcao web service; the address is the setting Connect_MTHOMNFCERetRecepcao_NfeRetAutorizacao4.
namespace Connect.MTHOMNFCERetRecepcao
{
    public class NfeRetAutorizacao4 : WebServices.NFeRetAutorizacao4
    {
        public NfeRetAutorizacao4() : base(Properties.Settings.Default.Connect_MTHOMNFCERetRecepcao_NfeRetAutorizacao4) { }
    }
}
