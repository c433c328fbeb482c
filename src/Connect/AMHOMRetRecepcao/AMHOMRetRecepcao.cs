// Client of the AMHOMRetRecepcao web service; the address is the setting Connect_AMHOMRetRecepcao_NfeRetAutorizacao4.
namespace Connect.AMHOMRetRecepcao
{
    public class NfeRetAutorizacao4Soap : WebServices.NFeRetAutorizacao4
    {
        public NfeRetAutorizacao4Soap() : base(Properties.Settings.Default.Connect_AMHOMRetRecepcao_NfeRetAutorizacao4) { }
    }
}
