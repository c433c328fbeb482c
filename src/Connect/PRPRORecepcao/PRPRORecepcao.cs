// Client of the PRPRORecepcao web service; the address is the setting Connect_PRPRORecepcao_NFeAutorizacao4.
namespace Connect.PRPRORecepcao
{
    public class NFeAutorizacao4 : WebServices.NFeAutorizacao4
    {
        public NFeAutorizacao4() : base(Properties.Settings.Default.Connect_PRPRORecepcao_NFeAutorizacao4) { }
    }
}
