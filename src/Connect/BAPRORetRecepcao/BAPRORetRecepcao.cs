// Client of the BAPRORetRecepcao web service; the address is the setting Connect_BAPRORetRecepcao_NFeRetAutorizacao4.
namespace Connect.BAPRORetRecepcao
{
    public class NFeRetAutorizacao4 : WebServices.NFeRetAutorizacao4
    {
        public NFeRetAutorizacao4() : base(Properties.Settings.Default.Connect_BAPRORetRecepcao_NFeRetAutorizacao4) { }
    }
}
