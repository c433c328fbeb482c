using System;
using System.Data;
using System.Linq;
using System.Web.UI;
using DevExpress.Web;

namespace Utils.Classes
{
    /// <summary>Fills a module's menu from the user's menu rows (IDMENU, IDMENUPAI, DESCRICAO, URL, ORDEM,
    /// SIGLAMODULO): the entries in their tree and order, after "Início" and before "Alterar Senha" and "Sair"
    /// (which has no address: its click posts back to the menu's owner).</summary>
    public class MenuDx
    {
        readonly ASPxMenu menu;
        readonly string urlInicio;
        readonly string urlAlterarSenha;

        public MenuDx(ASPxMenu menu, string titulo, string urlInicio, string urlAlterarSenha)
        {
            this.menu = menu;
            this.urlInicio = urlInicio;
            this.urlAlterarSenha = urlAlterarSenha;
        }

        public void CarregarMenu(DataTable itens, Page pagina, string siglaModulo, string itemSelecionado)
        {
            menu.Items.Clear();
            if (!string.IsNullOrEmpty(urlInicio)) menu.Items.Add(new MenuItem("Início", "Inicio", pagina.ResolveUrl(urlInicio)));
            DataRow[] doModulo = itens.Select("SIGLAMODULO = '" + siglaModulo.Replace("'", "''") + "'", "ORDEM");
            Adicionar(menu.Items, doModulo, null, pagina);
            if (!string.IsNullOrEmpty(urlAlterarSenha)) menu.Items.Add(new MenuItem("Alterar Senha", "AlterarSenha", pagina.ResolveUrl(urlAlterarSenha)));
            menu.Items.Add(new MenuItem("Sair", "Sair", null));
        }

        static void Adicionar(MenuItemCollection destino, DataRow[] linhas, object pai, Page pagina)
        {
            foreach (DataRow linha in linhas.Where(l => pai == null ? l.IsNull("IDMENUPAI") : !l.IsNull("IDMENUPAI") && Convert.ToDecimal(l["IDMENUPAI"]) == Convert.ToDecimal(pai)))
            {
                string url = linha.IsNull("URL") ? null : linha["URL"].ToString();
                var item = new MenuItem(linha["DESCRICAO"].ToString(), linha["IDMENU"].ToString(), string.IsNullOrEmpty(url) ? null : pagina.ResolveUrl(url));
                destino.Add(item);
                Adicionar(item.Items, linhas, linha["IDMENU"], pagina);
            }
        }
    }
}
