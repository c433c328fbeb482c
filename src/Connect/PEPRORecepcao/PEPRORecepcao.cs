// Client of the PEPRORecepcao web service; the address is the setting Connect_PEPRORecepcao_NFeAutorizacao4.
namespace Connect.PEPRORecepcao
{
    public class NFeAutorizacao4 : WebServices.NFeAutorizacao4
    {
        public NFeAutorizacao4() : base(Properties.Settings.Default.Connect_PEPRORecepcao_NFeAutorizacao4) { }
    }
}
