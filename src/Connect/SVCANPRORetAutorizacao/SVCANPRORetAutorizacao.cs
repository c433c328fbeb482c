// Client of the SVCANPRORetAutorizacao web service; the address is the setting Connect_SVCANPRORetAutorizacao_NFeRetAutorizacao4.
namespace Connect.SVCANPRORetAutorizacao
{
    public class NFeRetAutorizacao4 : WebServices.NFeRetAutorizacao4
    {
        public NFeRetAutorizacao4() : base(Properties.Settings.Default.Connect_SVCANPRORetAutorizacao_NFeRetAutorizacao4) { }
    }
}
