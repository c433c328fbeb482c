// Client of the SVRSHOMNFCERetRecepcao web service; the address is the setting Connect_SVRSHOMNFCERetRecepcao_NFeRetAutorizacao4.
namespace Connect.SVRSHOMNFCERetRecepcao
{
    public class NFeRetAutorizacao4 : WebServices.NFeRetAutorizacao4
    {
        public NFeRetAutorizacao4() : base(Properties.Settings.Default.Connect_SVRSHOMNFCERetRecepcao_NFeRetAutorizacao4) { }
    }
}
