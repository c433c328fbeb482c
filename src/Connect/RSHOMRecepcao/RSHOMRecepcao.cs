// Client of the RSHOMRecepcao web service; the address is the setting Connect_RSHOMRecepcao_NFeAutorizacao4.
namespace Connect.RSHOMRecepcao
{
    public class NFeAutorizacao4 : WebServices.NFeAutorizacao4
    {
        public NFeAutorizacao4() : base(Properties.Settings.Default.Connect_RSHOMRecepcao_NFeAutorizacao4) { }
    }
}
