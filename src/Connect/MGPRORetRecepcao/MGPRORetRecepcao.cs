// Client of the MGPRORetRecepcao web service; the address is the setting Connect_MGPRORetRecepcao_NFeRetAutorizacao4.
namespace Connect.MGPRORetRecepcao
{
    public class NFeRetAutorizacao4 : WebServices.NFeRetAutorizacao4
    {
        public NFeRetAutorizacao4() : base(Properties.Settings.Default.Connect_MGPRORetRecepcao_NFeRetAutorizacao4) { }
    }
}
