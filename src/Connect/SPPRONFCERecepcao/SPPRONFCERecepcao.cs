// Client of the SPPRONFCERecepcao web service; the address is the setting Connect_SPPRONFCERecepcao_NFeAutorizacao4.
namespace Connect.SPPRONFCERecepcao
{
    public class NFeAutorizacao4 : WebServices.NFeAutorizacao4
    {
        public NFeAutorizacao4() : base(Properties.Settings.Default.Connect_SPPRONFCERecepcao_NFeAutorizacao4) { }
    }
}
