// Client of the SVCANPROAutorizacao web service; the address is the setting Connect_SVCANPROAutorizacao_NFeAutorizacao4.
namespace Connect.SVCANPROAutorizacao
{
    public class NFeAutorizacao4 : WebServices.NFeAutorizacao4
    {
        public NFeAutorizacao4() : base(Properties.Settings.Default.Connect_SVCANPROAutorizacao_NFeAutorizacao4) { }
    }
}
