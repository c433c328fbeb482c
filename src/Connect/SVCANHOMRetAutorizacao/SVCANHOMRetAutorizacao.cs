// Client of the SVCANHOMRetAutorizacao web service; the address is the setting Connect_SVCANHOMRetAutorizacao_NFeRetAutorizacao4.
namespace Connect.SVCANHOMRetAutorizacao
{
    public class NFeRetAutorizacao4 : WebServices.NFeRetAutorizacao4
    {
        public NFeRetAutorizacao4() : base(Properties.Settings.Default.Connect_SVCANHOMRetAutorizacao_NFeRetAutorizacao4) { }
    }
}
