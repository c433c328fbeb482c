// Client of the BAHOMRetRecepcao web service; the address is the setting Connect_BAHOMRetRecepcao_NFeRetAutorizacao4.
namespace Connect.BAHOMRetRecepcao
{
    public class NFeRetAutorizacao4 : WebServices.NFeRetAutorizacao4
    {
        public NFeRetAutorizacao4() : base(Properties.Settings.Default.Connect_BAHOMRetRecepcao_NFeRetAutorizacao4) { }
    }
}
