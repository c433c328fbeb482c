// Client of the AMHOMRecepcao web service; the address is the setting Connect_AMHOMRecepcao_NfeAutorizacao4.
namespace Connect.AMHOMRecepcao
{
    public class NfeAutorizacao4Soap : WebServices.NFeAutorizacao4
    {
        public NfeAutorizacao4Soap() : base(Properties.Settings.Default.Connect_AMHOMRecepcao_NfeAutorizacao4) { }
    }
}
