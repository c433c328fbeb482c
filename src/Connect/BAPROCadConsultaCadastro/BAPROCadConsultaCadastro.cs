// Client of the BAPROCadConsultaCadastro web service; the address is the setting Connect_BAPROCadConsultaCadastro_CadConsultaCadastro4.
namespace Connect.BAPROCadConsultaCadastro
{
    public class CadConsultaCadastro4 : WebServices.CadConsultaCadastro4
    {
        public CadConsultaCadastro4() : base(Properties.Settings.Default.Connect_BAPROCadConsultaCadastro_CadConsultaCadastro4) { }
    }
}
