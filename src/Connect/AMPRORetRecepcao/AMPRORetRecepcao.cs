// Client of the AMPRORetRecepcao web service; the address is the setting Connect_AMPRORetRecepcao_NfeRetAutorizacao4.
namespace Connect.AMPRORetRecepcao
{
    public class NfeRetAutorizacao4Soap : WebServices.NFeRetAutorizacao4
    {
        public NfeRetAutorizacao4Soap() : base(Properties.Settings.Default.Connect_AMPRORetRecepcao_NfeRetAutorizacao4) { }
    }
}
