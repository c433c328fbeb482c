// Client of the MGHOMNFCERetRecepcao web service; the address is the setting Connect_MGHOMNFCERetRecepcao_NFeRetAutorizacao4.
namespace Connect.MGHOMNFCERetRecepcao
{
    public class NFeRetAutorizacao4 : WebServices.NFeRetAutorizacao4
    {
        public NFeRetAutorizacao4() : base(Properties.Settings.Default.Connect_MGHOMNFCERetRecepcao_NFeRetAutorizacao4) { }
    }
}
