// Client of the SPPROCadConsultaCadastro web service; the address is the setting Connect_SPPROCadConsultaCadastro_CadConsultaCadastro4.
namespace Connect.SPPROCadConsultaCadastro
{
    public class CadConsultaCadastro4 : WebServices.CadConsultaCadastro4
    {
        public CadConsultaCadastro4() : base(Properties.Settings.Default.Connect_SPPROCadConsultaCadastro_CadConsultaCadastro4) { }
    }
}
