// Client of the PRPRORetRecepcao web service; the address is the setting Connect_PRPRORetRecepcao_NFeRetAutorizacao4.
namespace Connect.PRPRORetRecepcao
{
    public class NFeRetAutorizacao4 : WebServices.NFeRetAutorizacao4
    {
        public NFeRetAutorizacao4() : base(Properties.Settings.Default.Connect_PRPRORetRecepcao_NFeRetAutorizacao4) { }
    }
}
