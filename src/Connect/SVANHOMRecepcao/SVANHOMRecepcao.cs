// Client of the SVANHOMRecepcao web service; the address is the setting Connect_SVANHOMRecepcao_NFeAutorizacao4.
namespace Connect.SVANHOMRecepcao
{
    public class NFeAutorizacao4 : WebServices.NFeAutorizacao4
    {
        public NFeAutorizacao4() : base(Properties.Settings.Default.Connect_SVANHOMRecepcao_NFeAutorizacao4) { }
    }
}
