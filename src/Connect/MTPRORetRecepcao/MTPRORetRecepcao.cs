// Client of the MTPRORetRecepcao web service; the address is the setting Connect_MTPRORetRecepcao_NfeRetAutorizacao4.
namespace Connect.MTPRORetRecepcao
{
    public class NfeRetAutorizacao4 : WebServices.NFeRetAutorizacao4
    {
        public NfeRetAutorizacao4() : base(Properties.Settings.Default.Connect_MTPRORetRecepcao_NfeRetAutorizacao4) { }
    }
}
