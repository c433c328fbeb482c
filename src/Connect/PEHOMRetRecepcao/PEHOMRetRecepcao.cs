// Client of the PEHOMRetRecepcao web service; the address is the setting Connect_PEHOMRetRecepcao_NFeRetAutorizacao4.
namespace Connect.PEHOMRetRecepcao
{
    public class NFeRetAutorizacao4 : WebServices.NFeRetAutorizacao4
    {
        public NFeRetAutorizacao4() : base(Properties.Settings.Default.Connect_PEHOMRetRecepcao_NFeRetAutorizacao4) { }
    }
}
