/*
 * Names the keys this application uses for its session entries: the logged-in user and company,
 * search data and filters, menu and messages.
 */
namespace Integrador.Classes
{
    public enum Sessoes
    {
        IdUsuario_Logado,
        NomeUsuario_Logado,
        LoginUsuario_Logado,
        IdEmpresa_Logado,
        NomeEmpresa_Logado,
        DataHora_Logon,
        Dados_Pesquisa,
        Filtros_Pesquisa,
        Menu,
        NumDias_Expiracao,
        AlteraSenha_Login,
        Sigla_Modulo,
        Mensagem_Usuario
    }
}
