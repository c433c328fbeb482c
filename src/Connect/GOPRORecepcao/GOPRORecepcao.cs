// Client of the GOPRORecepcao web service; the address is the setting Connect_GOPRORecepcao_NFeAutorizacao4.
namespace Connect.GOPRORecepcao
{
    public class NFeAutorizacao4 : WebServices.NFeAutorizacao4
    {
        public NFeAutorizacao4() : base(Properties.Settings.Default.Connect_GOPRORecepcao_NFeAutorizacao4) { }
    }
}
