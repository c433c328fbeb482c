// Client of the MTHOMCadConsultaCadastro web service; the address is the setting Connect_MTHOMCadConsultaCadastro_CadConsultaCadastro4.
namespace Connect.MTHOMCadConsultaCadastro
{
    public class CadConsultaCadastro4 : WebServices.CadConsultaCadastro4
    {
        public CadConsultaCadastro4() : base(Properties.Settings.Default.Connect_MTHOMCadConsultaCadastro_CadConsultaCadastro4) { }
    }
}
