// Client of the RSPRORecepcao web service; the address is the setting Connect_RSPRORecepcao_NFeAutorizacao4.
namespace Connect.RSPRORecepcao
{
    public class NFeAutorizacao4 : WebServices.NFeAutorizacao4
    {
        public NFeAutorizacao4() : base(Properties.Settings.Default.Connect_RSPRORecepcao_NFeAutorizacao4) { }
    }
}
