// Client of the GOHOMRecepcao web service; the address is the setting Connect_GOHOMRecepcao_NFeAutorizacao4.
namespace Connect.GOHOMRecepcao
{
    public class NFeAutorizacao4 : WebServices.NFeAutorizacao4
    {
        public NFeAutorizacao4() : base(Properties.Settings.Default.Connect_GOHOMRecepcao_NFeAutorizacao4) { }
    }
}
