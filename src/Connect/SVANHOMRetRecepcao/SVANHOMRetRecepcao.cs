// Client of the SVANHOMRetRecepcao web service; the address is the setting Connect_SVANHOMRetRecepcao_NFeRetAutorizacao4.
namespace Connect.SVANHOMRetRecepcao
{
    public class NFeRetAutorizacao4 : WebServices.NFeRetAutorizacao4
    {
        public NFeRetAutorizacao4() : base(Properties.Settings.Default.Connect_SVANHOMRetRecepcao_NFeRetAutorizacao4) { }
    }
}
