// Client of the PEHOMRecepcao web service; the address is the setting Connect_PEHOMRecepcao_NFeAutorizacao4.
namespace Connect.PEHOMRecepcao
{
    public class NFeAutorizacao4 : WebServices.NFeAutorizacao4
    {
        public NFeAutorizacao4() : base(Properties.Settings.Default.Connect_PEHOMRecepcao_NFeAutorizacao4) { }
    }
}
