// Client of the MGPRORecepcao web service; the address is the setting Connect_MGPRORecepcao_NFeAutorizacao4.
namespace Connect.MGPRORecepcao
{
    public class NFeAutorizacao4 : WebServices.NFeAutorizacao4
    {
        public NFeAutorizacao4() : base(Properties.Settings.Default.Connect_MGPRORecepcao_NFeAutorizacao4) { }
    }
}
