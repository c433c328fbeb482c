// Client of the SPHOMNFCERecepcao web service; the address is the setting Connect_SPHOMNFCERecepcao_NFeAutorizacao4.
namespace Connect.SPHOMNFCERecepcao
{
    public class NFeAutorizacao4 : WebServices.NFeAutorizacao4
    {
        public NFeAutorizacao4() : base(Properties.Settings.Default.Connect_SPHOMNFCERecepcao_NFeAutorizacao4) { }
    }
}
