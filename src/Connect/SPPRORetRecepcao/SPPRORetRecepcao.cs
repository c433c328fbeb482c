// Client of the SPPRORetRecepcao web service; the address is the setting Connect_SPPRORetRecepcao_NFeRetAutorizacao4.
namespace Connect.SPPRORetRecepcao
{
    public class NFeRetAutorizacao4 : WebServices.NFeRetAutorizacao4
    {
        public NFeRetAutorizacao4() : base(Properties.Settings.Default.Connect_SPPRORetRecepcao_NFeRetAutorizacao4) { }
    }
}
