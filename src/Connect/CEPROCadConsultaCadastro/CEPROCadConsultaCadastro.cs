// Client of the CEPROCadConsultaCadastro web service; the address is the setting Connect_CEPROCadConsultaCadastro_CadConsultaCadastro4.
namespace Connect.CEPROCadConsultaCadastro
{
    public class CadConsultaCadastro4 : WebServices.CadConsultaCadastro4
    {
        public CadConsultaCadastro4() : base(Properties.Settings.Default.Connect_CEPROCadConsultaCadastro_CadConsultaCadastro4) { }
    }
}
