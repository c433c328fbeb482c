// Client of the PRHOMCadConsultaCadastro web service; the address is the setting Connect_PRHOMCadConsultaCadastro_CadConsultaCadastro4.
namespace Connect.PRHOMCadConsultaCadastro
{
    public class CadConsultaCadastro4 : WebServices.CadConsultaCadastro4
    {
        public CadConsultaCadastro4() : base(Properties.Settings.Default.Connect_PRHOMCadConsultaCadastro_CadConsultaCadastro4) { }
    }
}
