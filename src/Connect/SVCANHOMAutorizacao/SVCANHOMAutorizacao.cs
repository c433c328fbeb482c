// Client of the SVCANHOMAutorizacao web service; the address is the setting Connect_SVCANHOMAutorizacao_NFeAutorizacao4.
namespace Connect.SVCANHOMAutorizacao
{
    public class NFeAutorizacao4 : WebServices.NFeAutorizacao4
    {
        public NFeAutorizacao4() : base(Properties.Settings.Default.Connect_SVCANHOMAutorizacao_NFeAutorizacao4) { }
    }
}
