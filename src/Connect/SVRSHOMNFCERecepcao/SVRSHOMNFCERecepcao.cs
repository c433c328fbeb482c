// Client of the SVRSHOMNFCERecepcao web service; the address is the setting Connect_SVRSHOMNFCERecepcao_NFeAutorizacao4.
namespace Connect.SVRSHOMNFCERecepcao
{
    public class NFeAutorizacao4 : WebServices.NFeAutorizacao4
    {
        public NFeAutorizacao4() : base(Properties.Settings.Default.Connect_SVRSHOMNFCERecepcao_NFeAutorizacao4) { }
    }
}
