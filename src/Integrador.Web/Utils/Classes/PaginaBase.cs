using System;
using System.Data;
using System.Web.UI;

namespace Utils.Classes
{
    /// <summary>What the register and search pages share: the logged user and company, the module, the last search
    /// and its filters (kept in the session) and the user's rights on the page (set by Seguranca.ControlaAcesso and
    /// kept in the view state).</summary>
    public abstract class PaginaBase : Page
    {
        public int IdUsuarioLogado => Convert.ToInt32(Session["IdUsuario_Logado"]);
        public int IdEmpresaLogada => Convert.ToInt32(Session["IdEmpresa_Logado"]);
        public string NomeUsuarioLogado => (string)Session["NomeUsuario_Logado"];
        public string SiglaModulo => (string)Session["Sigla_Modulo"] ?? "IT";

        public DataTable DadosPesquisa { get => (DataTable)Session["Dados_Pesquisa"]; set => Session["Dados_Pesquisa"] = value; }
        public string[] FiltrosPesquisa { get => (string[])Session["Filtros_Pesquisa"]; set => Session["Filtros_Pesquisa"] = value; }

        public bool PermiteIncluir { get => (bool?)ViewState["PermiteIncluir"] ?? false; set => ViewState["PermiteIncluir"] = value; }
        public bool PermiteAlterar { get => (bool?)ViewState["PermiteAlterar"] ?? false; set => ViewState["PermiteAlterar"] = value; }
        public bool PermiteExcluir { get => (bool?)ViewState["PermiteExcluir"] ?? false; set => ViewState["PermiteExcluir"] = value; }
        public bool PermiteVisualizar { get => (bool?)ViewState["PermiteVisualizar"] ?? false; set => ViewState["PermiteVisualizar"] = value; }
    }

    /// <summary>Base of the pages that edit one record.</summary>
    public abstract class CadastroBase : PaginaBase { }

    /// <summary>Base of the search pages.</summary>
    public abstract class ConsultaBase : PaginaBase { }
}
