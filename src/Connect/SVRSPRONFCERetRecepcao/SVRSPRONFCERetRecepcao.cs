// Client of the SVRSPRONFCERetRecepcao web service; the address is the setting Connect_SVRSPRONFCERetRecepcao_NFeRetAutorizacao4.
namespace Connect.SVRSPRONFCERetRecepcao
{
    public class NFeRetAutorizacao4 : WebServices.NFeRetAutorizacao4
    {
        public NFeRetAutorizacao4() : base(Properties.Settings.Default.Connect_SVRSPRONFCERetRecepcao_NFeRetAutorizacao4) { }
    }
}
