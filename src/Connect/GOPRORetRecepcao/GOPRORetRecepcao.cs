// Client of the GOPRORetRecepcao web service; the address is the setting Connect_GOPRORetRecepcao_NFeRetAutorizacao4.
namespace Connect.GOPRORetRecepcao
{
    public class NFeRetAutorizacao4 : WebServices.NFeRetAutorizacao4
    {
        public NFeRetAutorizacao4() : base(Properties.Settings.Default.Connect_GOPRORetRecepcao_NFeRetAutorizacao4) { }
    }
}
