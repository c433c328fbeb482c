// Client of the PRPRONFCERetRecepcao web service; the address is the setting Connect_PRPRONFCERetRecepcao_NFeRetAutorizacao4.
namespace Connect.PRPRONFCERetRecepcao
{
    public class NFeRetAutorizacao4 : WebServices.NFeRetAutorizacao4
    {
        public NFeRetAutorizacao4() : base(Properties.Settings.Default.Connect_PRPRONFCERetRecepcao_NFeRetAutorizacao4) { }
    }
}
