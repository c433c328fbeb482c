// Client of the SVRSPRORetRecepcao web service; the address is the setting Connect_SVRSPRORetRecepcao_NFeRetAutorizacao4.
namespace Connect.SVRSPRORetRecepcao
{
    public class NFeRetAutorizacao4 : WebServices.NFeRetAutorizacao4
    {
        public NFeRetAutorizacao4() : base(Properties.Settings.Default.Connect_SVRSPRORetRecepcao_NFeRetAutorizacao4) { }
    }
}
