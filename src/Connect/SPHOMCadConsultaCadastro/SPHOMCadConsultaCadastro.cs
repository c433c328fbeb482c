// Client of the SPHOMCadConsultaCadastro web service; the address is the setting Connect_SPHOMCadConsultaCadastro_CadConsultaCadastro4.
namespace Connect.SPHOMCadConsultaCadastro
{
    public class CadConsultaCadastro4 : WebServices.CadConsultaCadastro4
    {
        public CadConsultaCadastro4() : base(Properties.Settings.Default.Connect_SPHOMCadConsultaCadastro_CadConsultaCadastro4) { }
    }
}
