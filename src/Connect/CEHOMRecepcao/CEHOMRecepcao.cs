// Client of the CEHOMRecepcao web service; the address is the setting Connect_CEHOMRecepcao_NFeAutorizacao4.
namespace Connect.CEHOMRecepcao
{
    public class NFeAutorizacao4 : WebServices.NFeAutorizacao4
    {
        public NFeAutorizacao4() : base(Properties.Settings.Default.Connect_CEHOMRecepcao_NFeAutorizacao4) { }
    }
}
