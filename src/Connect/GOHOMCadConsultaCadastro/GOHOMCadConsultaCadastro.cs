// Client of the GOHOMCadConsultaCadastro web service; the address is the setting Connect_GOHOMCadConsultaCadastro_CadConsultaCadastro4.
namespace Connect.GOHOMCadConsultaCadastro
{
    public class CadConsultaCadastro4 : WebServices.CadConsultaCadastro4
    {
        public CadConsultaCadastro4() : base(Properties.Settings.Default.Connect_GOHOMCadConsultaCadastro_CadConsultaCadastro4) { }
    }
}
