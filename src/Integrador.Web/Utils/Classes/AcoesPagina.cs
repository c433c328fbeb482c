namespace Utils.Classes
{
    /// <summary>
    /// What a page is asked to do, passed from page to page in the query string ("Acao"). The pages name the same
    /// action in several spellings; each spelling is the action its name says.
    /// </summary>
    public enum AcoesPagina
    {
        Nenhum = 0, Nenhuma = Nenhum, Vazio = Nenhum, List = Nenhum,
        Incluir = 1, Insert = Incluir, Novo = Incluir, NovoRegistro = Incluir,
        Alterar = 2, Update = Alterar, Edi = Alterar, Edição = Alterar,
        Excluir = 3, EXCLUIR = Excluir,
        Visualizar = 4, View = Visualizar, Visualiza = Visualizar, Visualização = Visualizar,
        Consultar = 5, Consulta = Consultar, Consultando = Consultar,
        Pesquisar = 6,
        Retornar = Consultar
    }
}
