// Client of the PEPRORetRecepcao web service; the address is the setting Connect_PEPRORetRecepcao_NFeRetAutorizacao4.
namespace Connect.PEPRORetRecepcao
{
    public class NFeRetAutorizacao4 : WebServices.NFeRetAutorizacao4
    {
        public NFeRetAutorizacao4() : base(Properties.Settings.Default.Connect_PEPRORetRecepcao_NFeRetAutorizacao4) { }
    }
}
