// Client of the SVANPRORecepcao web service; the address is the setting Connect_SVANPRORecepcao_NFeAutorizacao4.
namespace Connect.SVANPRORecepcao
{
    public class NFeAutorizacao4 : WebServices.NFeAutorizacao4
    {
        public NFeAutorizacao4() : base(Properties.Settings.Default.Connect_SVANPRORecepcao_NFeAutorizacao4) { }
    }
}
