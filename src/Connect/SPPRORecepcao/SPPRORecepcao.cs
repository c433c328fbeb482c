// Client of the SPPRORecepcao web service; the address is the setting Connect_SPPRORecepcao_NFeAutorizacao4.
namespace Connect.SPPRORecepcao
{
    public class NFeAutorizacao4 : WebServices.NFeAutorizacao4
    {
        public NFeAutorizacao4() : base(Properties.Settings.Default.Connect_SPPRORecepcao_NFeAutorizacao4) { }
    }
}
