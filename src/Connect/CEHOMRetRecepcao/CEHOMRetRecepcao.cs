// Client of the CEHOMRetRecepcao web service; the address is the setting Connect_CEHOMRetRecepcao_NFeRetAutorizacao4.
namespace Connect.CEHOMRetRecepcao
{
    public class NFeRetAutorizacao4 : WebServices.NFeRetAutorizacao4
    {
        public NFeRetAutorizacao4() : base(Properties.Settings.Default.Connect_CEHOMRetRecepcao_NFeRetAutorizacao4) { }
    }
}
