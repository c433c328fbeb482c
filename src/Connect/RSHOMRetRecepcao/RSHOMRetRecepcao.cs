// Client of the RSHOMRetRecepcao web service; the address is the setting Connect_RSHOMRetRecepcao_NFeRetAutorizacao4.
namespace Connect.RSHOMRetRecepcao
{
    public class NFeRetAutorizacao4 : WebServices.NFeRetAutorizacao4
    {
        public NFeRetAutorizacao4() : base(Properties.Settings.Default.Connect_RSHOMRetRecepcao_NFeRetAutorizacao4) { }
    }
}
