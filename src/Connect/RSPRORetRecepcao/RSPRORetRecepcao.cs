// Client of the RSPRORetRecepcao web service; the address is the setting Connect_RSPRORetRecepcao_NFeRetAutorizacao4.
namespace Connect.RSPRORetRecepcao
{
    public class NFeRetAutorizacao4 : WebServices.NFeRetAutorizacao4
    {
        public NFeRetAutorizacao4() : base(Properties.Settings.Default.Connect_RSPRORetRecepcao_NFeRetAutorizacao4) { }
    }
}
