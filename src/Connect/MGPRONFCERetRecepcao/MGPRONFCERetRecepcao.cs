// Client of the MGPRONFCERetRecepcao web service; the address is the setting Connect_MGPRONFCERetRecepcao_NFeRetAutorizacao4.
namespace Connect.MGPRONFCERetRecepcao
{
    public class NFeRetAutorizacao4 : WebServices.NFeRetAutorizacao4
    {
        public NFeRetAutorizacao4() : base(Properties.Settings.Default.Connect_MGPRONFCERetRecepcao_NFeRetAutorizacao4) { }
    }
}
