// Client of the MTHOMRetRecepcao web service; the address is the setting Connect_MTHOMRetRecepcao_NfeRetAutorizacao4.
namespace Connect.MTHOMRetRecepcao
{
    public class NfeRetAutorizacao4 : WebServices.NFeRetAutorizacao4
    {
        public NfeRetAutorizacao4() : base(Properties.Settings.Default.Connect_MTHOMRetRecepcao_NfeRetAutorizacao4) { }
    }
}
