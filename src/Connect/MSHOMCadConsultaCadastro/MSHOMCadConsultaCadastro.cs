// Client of the MSHOMCadConsultaCadastro web service; the address is the setting Connect_MSHOMCadConsultaCadastro_CadConsultaCadastro4.
namespace Connect.MSHOMCadConsultaCadastro
{
    public class CadConsultaCadastro4 : WebServices.CadConsultaCadastro4
    {
        public CadConsultaCadastro4() : base(Properties.Settings.Default.Connect_MSHOMCadConsultaCadastro_CadConsultaCadastro4) { }
    }
}
