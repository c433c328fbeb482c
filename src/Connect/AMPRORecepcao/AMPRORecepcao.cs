// Client of the AMPRORecepcao web service; the address is the setting Connect_AMPRORecepcao_NfeAutorizacao4.
namespace Connect.AMPRORecepcao
{
    public class NfeAutorizacao4Soap : WebServices.NFeAutorizacao4
    {
        public NfeAutorizacao4Soap() : base(Properties.Settings.Default.Connect_AMPRORecepcao_NfeAutorizacao4) { }
    }
}
