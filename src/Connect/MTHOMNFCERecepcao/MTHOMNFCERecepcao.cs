// Client of the MTHOMNFCERecepcao web service; the address is the setting Connect_MTHOMNFCERecepcao_NfeAutorizacao4.
namespace Connect.MTHOMNFCERecepcao
{
    public class NfeAutorizacao4 : WebServices.NFeAutorizacao4
    {
        public NfeAutorizacao4() : base(Properties.Settings.Default.Connect_MTHOMNFCERecepcao_NfeAutorizacao4) { }
    }
}
