// Client of the BAHOMCadConsultaCadastro web service; the address is the setting Connect_BAHOMCadConsultaCadastro_CadConsultaCadastro4.
namespace Connect.BAHOMCadConsultaCadastro
{
    public class CadConsultaCadastro4 : WebServices.CadConsultaCadastro4
    {
        public CadConsultaCadastro4() : base(Properties.Settings.Default.Connect_BAHOMCadConsultaCadastro_CadConsultaCadastro4) { }
    }
}
