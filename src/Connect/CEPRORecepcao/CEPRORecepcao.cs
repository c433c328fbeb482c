// Client of the CEPRORecepcao web service; the address is the setting Connect_CEPRORecepcao_NFeAutorizacao4.
namespace Connect.CEPRORecepcao
{
    public class NFeAutorizacao4 : WebServices.NFeAutorizacao4
    {
        public NFeAutorizacao4() : base(Properties.Settings.Default.Connect_CEPRORecepcao_NFeAutorizacao4) { }
    }
}
