// Client of the PRHOMNFCERecepcao web service; the address is the setting Connect_PRHOMNFCERecepcao_NFeAutorizacao4.
namespace Connect.PRHOMNFCERecepcao
{
    public class NFeAutorizacao4 : WebServices.NFeAutorizacao4
    {
        public NFeAutorizacao4() : base(Properties.Settings.Default.Connect_PRHOMNFCERecepcao_NFeAutorizacao4) { }
    }
}
