// Client of the GOPROCadConsultaCadastro web service; the address is the setting Connect_GOPROCadConsultaCadastro_CadConsultaCadastro4.
namespace Connect.GOPROCadConsultaCadastro
{
    public class CadConsultaCadastro4 : WebServices.CadConsultaCadastro4
    {
        public CadConsultaCadastro4() : base(Properties.Settings.Default.Connect_GOPROCadConsultaCadastro_CadConsultaCadastro4) { }
    }
}
