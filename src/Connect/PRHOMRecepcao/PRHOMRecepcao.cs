// Client of the PRHOMRecepcao web service; the address is the setting Connect_PRHOMRecepcao_NFeAutorizacao4.
namespace Connect.PRHOMRecepcao
{
    public class NFeAutorizacao4 : WebServices.NFeAutorizacao4
    {
        public NFeAutorizacao4() : base(Properties.Settings.Default.Connect_PRHOMRecepcao_NFeAutorizacao4) { }
    }
}
