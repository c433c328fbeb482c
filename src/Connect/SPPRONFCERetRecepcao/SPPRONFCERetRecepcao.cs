// Client of the SPPRONFCERetRecepcao web service; the address is the setting Connect_SPPRONFCERetRecepcao_NFeRetAutorizacao4.
namespace Connect.SPPRONFCERetRecepcao
{
    public class NFeRetAutorizacao4 : WebServices.NFeRetAutorizacao4
    {
        public NFeRetAutorizacao4() : base(Properties.Settings.Default.Connect_SPPRONFCERetRecepcao_NFeRetAutorizacao4) { }
    }
}
