// Client of the PRPROCadConsultaCadastro web service; the address is the setting Connect_PRPROCadConsultaCadastro_CadConsultaCadastro4.
namespace Connect.PRPROCadConsultaCadastro
{
    public class CadConsultaCadastro4 : WebServices.CadConsultaCadastro4
    {
        public CadConsultaCadastro4() : base(Properties.Settings.Default.Connect_PRPROCadConsultaCadastro_CadConsultaCadastro4) { }
    }
}
