// Client of the SPHOMStatusServico web service; the address is the setting Connect_SPHOMStatusServico_NFeStatusServico4.
namespace Connect.SPHOMStatusServico
{
    public class NFeStatusServico4 : WebServices.NFeStatusServico4
    {
        public NFeStatusServico4() : base(Properties.Settings.Default.Connect_SPHOMStatusServico_NFeStatusServico4) { }
    }
}
