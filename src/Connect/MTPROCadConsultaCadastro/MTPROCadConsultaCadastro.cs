// Client of the MTPROCadConsultaCadastro web service; the address is the setting Connect_MTPROCadConsultaCadastro_CadConsultaCadastro4.
namespace Connect.MTPROCadConsultaCadastro
{
    public class CadConsultaCadastro4 : WebServices.CadConsultaCadastro4
    {
        public CadConsultaCadastro4() : base(Properties.Settings.Default.Connect_MTPROCadConsultaCadastro_CadConsultaCadastro4) { }
    }
}
