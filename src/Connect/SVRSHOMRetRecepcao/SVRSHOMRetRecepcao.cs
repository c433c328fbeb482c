// Client of the SVRSHOMRetRecepcao web service; the address is the setting Connect_SVRSHOMRetRecepcao_NFeRetAutorizacao4.
namespace Connect.SVRSHOMRetRecepcao
{
    public class NFeRetAutorizacao4 : WebServices.NFeRetAutorizacao4
    {
        public NFeRetAutorizacao4() : base(Properties.Settings.Default.Connect_SVRSHOMRetRecepcao_NFeRetAutorizacao4) { }
    }
}
