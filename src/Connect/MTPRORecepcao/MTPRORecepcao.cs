// Client of the MTPRORecepcao web service; the address is the setting Connect_MTPRORecepcao_NfeAutorizacao4.
namespace Connect.MTPRORecepcao
{
    public class NfeAutorizacao4 : WebServices.NFeAutorizacao4
    {
        public NfeAutorizacao4() : base(Properties.Settings.Default.Connect_MTPRORecepcao_NfeAutorizacao4) { }
    }
}
