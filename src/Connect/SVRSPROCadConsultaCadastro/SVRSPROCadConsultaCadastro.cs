// Client of the SVRSPROCadConsultaCadastro web service; the address is the setting Connect_SVRSPROCadConsultaCadastro_CadConsultaCadastro4.
namespace Connect.SVRSPROCadConsultaCadastro
{
    public class CadConsultaCadastro4 : WebServices.CadConsultaCadastro4
    {
        public CadConsultaCadastro4() : base(Properties.Settings.Default.Connect_SVRSPROCadConsultaCadastro_CadConsultaCadastro4) { }
    }
}
