// Client of the MSPROCadConsultaCadastro web service; the address is the setting Connect_MSPROCadConsultaCadastro_CadConsultaCadastro4.
namespace Connect.MSPROCadConsultaCadastro
{
    public class CadConsultaCadastro4 : WebServices.CadConsultaCadastro4
    {
        public CadConsultaCadastro4() : base(Properties.Settings.Default.Connect_MSPROCadConsultaCadastro_CadConsultaCadastro4) { }
    }
}
