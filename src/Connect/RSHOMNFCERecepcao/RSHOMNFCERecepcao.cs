// Client of the RSHOMNFCERecepcao web service; the address is the setting Connect_RSHOMNFCERecepcao_NFeAutorizacao4.
namespace Connect.RSHOMNFCERecepcao
{
    public class NFeAutorizacao4 : WebServices.NFeAutorizacao4
    {
        public NFeAutorizacao4() : base(Properties.Settings.Default.Connect_RSHOMNFCERecepcao_NFeAutorizacao4) { }
    }
}
