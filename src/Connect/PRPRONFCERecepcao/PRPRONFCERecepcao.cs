// Client of the PRPRONFCERecepcao web service; the address is the setting Connect_PRPRONFCERecepcao_NFeAutorizacao4.
namespace Connect.PRPRONFCERecepcao
{
    public class NFeAutorizacao4 : WebServices.NFeAutorizacao4
    {
        public NFeAutorizacao4() : base(Properties.Settings.Default.Connect_PRPRONFCERecepcao_NFeAutorizacao4) { }
    }
}
