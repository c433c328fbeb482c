// Client of the BAPRORecepcao web service; the address is the setting Connect_BAPRORecepcao_NFeAutorizacao4.
namespace Connect.BAPRORecepcao
{
    public class NFeAutorizacao4 : WebServices.NFeAutorizacao4
    {
        public NFeAutorizacao4() : base(Properties.Settings.Default.Connect_BAPRORecepcao_NFeAutorizacao4) { }
    }
}
