// Client of the SVRSPRONFCERecepcao web service; the address is the setting Connect_SVRSPRONFCERecepcao_NFeAutorizacao4.
namespace Connect.SVRSPRONFCERecepcao
{
    public class NFeAutorizacao4 : WebServices.NFeAutorizacao4
    {
        public NFeAutorizacao4() : base(Properties.Settings.Default.Connect_SVRSPRONFCERecepcao_NFeAutorizacao4) { }
    }
}
