// Client of the MGHOMRetRecepcao web service; the address is the setting Connect_MGHOMRetRecepcao_NFeRetAutorizacao4.
namespace Connect.MGHOMRetRecepcao
{
    public class NFeRetAutorizacao4 : WebServices.NFeRetAutorizacao4
    {
        public NFeRetAutorizacao4() : base(Properties.Settings.Default.Connect_MGHOMRetRecepcao_NFeRetAutorizacao4) { }
    }
}
