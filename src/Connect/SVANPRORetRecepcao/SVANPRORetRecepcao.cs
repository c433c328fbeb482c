// Client of the SVANPRORetRecepcao web service; the address is the setting Connect_SVANPRORetRecepcao_NFeRetAutorizacao4.
namespace Connect.SVANPRORetRecepcao
{
    public class NFeRetAutorizacao4 : WebServices.NFeRetAutorizacao4
    {
        public NFeRetAutorizacao4() : base(Properties.Settings.Default.Connect_SVANPRORetRecepcao_NFeRetAutorizacao4) { }
    }
}
