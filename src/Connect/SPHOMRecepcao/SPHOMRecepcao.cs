// Client of the SPHOMRecepcao web service; the address is the setting Connect_SPHOMRecepcao_NFeAutorizacao4.
namespace Connect.SPHOMRecepcao
{
    public class NFeAutorizacao4 : WebServices.NFeAutorizacao4
    {
        public NFeAutorizacao4() : base(Properties.Settings.Default.Connect_SPHOMRecepcao_NFeAutorizacao4) { }
    }
}
