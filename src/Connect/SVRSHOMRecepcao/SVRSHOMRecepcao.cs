// Client of the SVRSHOMRecepcao web service; the address is the setting Connect_SVRSHOMRecepcao_NFeAutorizacao4.
namespace Connect.SVRSHOMRecepcao
{
    public class NFeAutorizacao4 : WebServices.NFeAutorizacao4
    {
        public NFeAutorizacao4() : base(Properties.Settings.Default.Connect_SVRSHOMRecepcao_NFeAutorizacao4) { }
    }
}
