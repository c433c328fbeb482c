// Client of the SVRSPRORecepcao web service; the address is the setting Connect_SVRSPRORecepcao_NFeAutorizacao4.
namespace Connect.SVRSPRORecepcao
{
    public class NFeAutorizacao4 : WebServices.NFeAutorizacao4
    {
        public NFeAutorizacao4() : base(Properties.Settings.Default.Connect_SVRSPRORecepcao_NFeAutorizacao4) { }
    }
}
