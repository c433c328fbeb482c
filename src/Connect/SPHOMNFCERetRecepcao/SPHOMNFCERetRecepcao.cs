// Client of the SPHOMNFCERetRecepcao web service; the address is the setting Connect_SPHOMNFCERetRecepcao_NFeRetAutorizacao4.
namespace Connect.SPHOMNFCERetRecepcao
{
    public class NFeRetAutorizacao4 : WebServices.NFeRetAutorizacao4
    {
        public NFeRetAutorizacao4() : base(Properties.Settings.Default.Connect_SPHOMNFCERetRecepcao_NFeRetAutorizacao4) { }
    }
}
