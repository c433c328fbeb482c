// Client of the GOHOMRetRecepcao web service; the address is the setting Connect_GOHOMRetRecepcao_NFeRetAutorizacao4.
namespace Connect.GOHOMRetRecepcao
{
    public class NFeRetAutorizacao4 : WebServices.NFeRetAutorizacao4
    {
        public NFeRetAutorizacao4() : base(Properties.Settings.Default.Connect_GOHOMRetRecepcao_NFeRetAutorizacao4) { }
    }
}
