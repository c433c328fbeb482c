// Client of the RSPRONFCERetRecepcao web service; the address is the setting Connect_RSPRONFCERetRecepcao_NFeRetAutorizacao4.
namespace Connect.RSPRONFCERetRecepcao
{
    public class NFeRetAutorizacao4 : WebServices.NFeRetAutorizacao4
    {
        public NFeRetAutorizacao4() : base(Properties.Settings.Default.Connect_RSPRONFCERetRecepcao_NFeRetAutorizacao4) { }
    }
}
