// Client of the SPHOMRetRecepcao web service; the address is the setting Connect_SPHOMRetRecepcao_NFeRetAutorizacao4.
namespace Connect.SPHOMRetRecepcao
{
    public class NFeRetAutorizacao4 : WebServices.NFeRetAutorizacao4
    {
        public NFeRetAutorizacao4() : base(Properties.Settings.Default.Connect_SPHOMRetRecepcao_NFeRetAutorizacao4) { }
    }
}
