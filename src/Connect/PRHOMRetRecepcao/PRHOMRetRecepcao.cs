// Client of the PRHOMRetRecepcao web service; the address is the setting Connect_PRHOMRetRecepcao_NFeRetAutorizacao4.
namespace Connect.PRHOMRetRecepcao
{
    public class NFeRetAutorizacao4 : WebServices.NFeRetAutorizacao4
    {
        public NFeRetAutorizacao4() : base(Properties.Settings.Default.Connect_PRHOMRetRecepcao_NFeRetAutorizacao4) { }
    }
}
