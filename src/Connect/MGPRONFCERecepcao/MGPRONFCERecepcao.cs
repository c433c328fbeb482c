// Client of the MGPRONFCERecepcao web service; the address is the setting Connect_MGPRONFCERecepcao_NFeAutorizacao4.
namespace Connect.MGPRONFCERecepcao
{
    public class NFeAutorizacao4 : WebServices.NFeAutorizacao4
    {
        public NFeAutorizacao4() : base(Properties.Settings.Default.Connect_MGPRONFCERecepcao_NFeAutorizacao4) { }
    }
}
