// Client of the MGHOMNFCERecepcao web service; the address is the setting Connect_MGHOMNFCERecepcao_NFeAutorizacao4.
namespace Connect.MGHOMNFCERecepcao
{
    public class NFeAutorizacao4 : WebServices.NFeAutorizacao4
    {
        public NFeAutorizacao4() : base(Properties.Settings.Default.Connect_MGHOMNFCERecepcao_NFeAutorizacao4) { }
    }
}
