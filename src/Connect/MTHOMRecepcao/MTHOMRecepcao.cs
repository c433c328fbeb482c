// Client of the MTHOMRecepcao web service; the address is the setting Connect_MTHOMRecepcao_NfeAutorizacao4.
namespace Connect.MTHOMRecepcao
{
    public class NfeAutorizacao4 : WebServices.NFeAutorizacao4
    {
        public NfeAutorizacao4() : base(Properties.Settings.Default.Connect_MTHOMRecepcao_NfeAutorizacao4) { }
    }
}
