// Client of the MGHOMRecepcao web service; the address is the setting Connect_MGHOMRecepcao_NFeAutorizacao4.
namespace Connect.MGHOMRecepcao
{
    public class NFeAutorizacao4 : WebServices.NFeAutorizacao4
    {
        public NFeAutorizacao4() : base(Properties.Settings.Default.Connect_MGHOMRecepcao_NFeAutorizacao4) { }
    }
}
