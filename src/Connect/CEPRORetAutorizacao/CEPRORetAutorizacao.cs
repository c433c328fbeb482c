// Client of the CEPRORetAutorizacao web service; the address is the setting Connect_CEPRORetAutorizacao_NFeRetAutorizacao4.
namespace Connect.CEPRORetAutorizacao
{
    public class NFeRetAutorizacao4 : WebServices.NFeRetAutorizacao4
    {
        public NFeRetAutorizacao4() : base(Properties.Settings.Default.Connect_CEPRORetAutorizacao_NFeRetAutorizacao4) { }
    }
}
