// Client of the RSHOMNFCERetRecepcao web service; the address is the setting Connect_RSHOMNFCERetRecepcao_NFeRetAutorizacao4.
namespace Connect.RSHOMNFCERetRecepcao
{
    public class NFeRetAutorizacao4 : WebServices.NFeRetAutorizacao4
    {
        public NFeRetAutorizacao4() : base(Properties.Settings.Default.Connect_RSHOMNFCERetRecepcao_NFeRetAutorizacao4) { }
    }
}
