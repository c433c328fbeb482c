// Client of the BAHOMRecepcao web service; the address is the setting Connect_BAHOMRecepcao_NFeAutorizacao4.
namespace Connect.BAHOMRecepcao
{
    public class NFeAutorizacao4 : WebServices.NFeAutorizacao4
    {
        public NFeAutorizacao4() : base(Properties.Settings.Default.Connect_BAHOMRecepcao_NFeAutorizacao4) { }
    }
}
