// Client of the RSPRONFCERecepcao web service; the address is the setting Connect_RSPRONFCERecepcao_NFeAutorizacao4.
namespace Connect.RSPRONFCERecepcao
{
    public class NFeAutorizacao4 : WebServices.NFeAutorizacao4
    {
        public NFeAutorizacao4() : base(Properties.Settings.Default.Connect_RSPRONFCERecepcao_NFeAutorizacao4) { }
    }
}
