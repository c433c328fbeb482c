// Client of the RSPROCadConsultaCadastro web service; the address is the setting Connect_RSPROCadConsultaCadastro_CadConsultaCadastro4.
namespace Connect.RSPROCadConsultaCadastro
{
    public class CadConsultaCadastro4 : WebServices.CadConsultaCadastro4
    {
        public CadConsultaCadastro4() : base(Properties.Settings.Default.Connect_RSPROCadConsultaCadastro_CadConsultaCadastro4) { }
    }
}
