/*
 * Builds the DevExpress menu and handles its clicks. On first load it caches the user's full menu
 * table in the session once, copies the rows of module IT into a new table and gives that to
 * MenuDx. On a click, "Sair" clears the session and goes to login. Two other items write an
 * authentication cookie from the session's login data and redirect to another module.
 */
using ControleAcesso.Classes;
using ControleAcesso.Classes.Menu;
using DevExpress.Web;
using Integrador.Classes;
using System;
using System.Data;
using System.Web.UI;
using Utils.Classes;

namespace Integrador.Library.UserControls
{
    public class UCMenuDevExpress : UserControl
    {
        private const string Modulo = "IT";

        protected ASPxMenu ASPxMenu1;

        protected void Page_Load(object sender, EventArgs e)
        {
            // The menu is built only on the first request; postbacks skip this block.
            if (!IsPostBack)
            {
                DsMENU.CarregaMenuDataTable dtMenu = new DsMENU.CarregaMenuDataTable();

                // The menu table is loaded once per session and reused until the session is
                // cleared.
                if (SessionsRep.GetSession(Page, Sessoes.Menu) == null)
                {
                    ControleAcesso.Classes.Usuario.USUARIO usuario = new ControleAcesso.Classes.Usuario.USUARIO();

                    // The result must be a CarregaMenuDataTable or AddSession throws. The user id
                    // is converted to decimal and the company id passed as text.
                    SessionsRep.AddSession(Page, Sessoes.Menu, usuario.GetItemAcessoByUsuario(Convert.ToDecimal(SessionsRep.GetSession(Page, Sessoes.IdUsuario_Logado)),
                                                                                            SessionsRep.GetSession(Page, Sessoes.IdEmpresa_Logado).ToString(),
                                                                                            null));
                }

                // The filter literal 'IT' matches Modulo. Rows are copied into dtMenu, so the
                // cached session table is left unchanged.
                DataRow[] drMenusCarregados = ((DsMENU.CarregaMenuDataTable)SessionsRep.GetSession(Page, Sessoes.Menu)).Select("SIGLAMODULO = 'IT'");
                // BeginLoadData turns off notifications, indexes and constraints until
                // EndLoadData. LoadDataRow with false leaves the copied rows unaccepted.
                dtMenu.BeginLoadData();
                foreach (DataRow drMenu in drMenusCarregados)
                {
                    dtMenu.LoadDataRow(drMenu.ItemArray, false);
                }

                dtMenu.EndLoadData();

                MenuDx menu2 = new MenuDx(ASPxMenu1, null, "~/Default.aspx", "/ControleAcesso/WebForms/Senha/ManutencaoSenha.aspx");
                menu2.CarregarMenu(dtMenu, Page, Modulo, null);
            }
        }

        protected void ASPxMenu1_ItemClick(object source, MenuItemEventArgs e)
        {
            // Items are matched by their displayed text, so renaming an item stops its branch from
            // running.
            if (e.Item.Text == "Sair")
            {
                Session.Clear();
                Page.Response.Redirect("/ControleAcesso/Login/Login.aspx");
            }
            else if (e.Item.Text == "CONTROLE DE ACESSO")
            {
                // Every GetSession call here is followed by ToString, so each login key must be
                // present or this throws.
                Seguranca.CriarCookieAutenticacao(this.Page, SessionsRep.GetSession(Page, Sessoes.LoginUsuario_Logado).ToString(), 80,
                      "idModulo=" + "ControleAcesso" +
                      "&idUsuario=" + SessionsRep.GetSession(Page, Sessoes.IdUsuario_Logado).ToString() +
                      "&NomeCompleto=" + SessionsRep.GetSession(Page, Sessoes.NomeUsuario_Logado).ToString() +
                      "&AlteraSenha=" + SessionsRep.GetSession(Page, Sessoes.AlteraSenha_Login).ToString() +
                      "&idEmpresa=" + SessionsRep.GetSession(Page, Sessoes.IdEmpresa_Logado).ToString() +
                      "&nomeEmpresa=" + SessionsRep.GetSession(Page, Sessoes.NomeEmpresa_Logado).ToString() +
                      "&dataHoraLogon=" + SessionsRep.GetSession(Page, Sessoes.DataHora_Logon).ToString());
                // The cookie is set before the redirect so it goes out with the redirect response.
                Page.Response.Redirect("/ControleAcesso/");
            }
            else if (e.Item.Text == "VT MANAGER")
            {
                Seguranca.CriarCookieAutenticacao(this.Page, SessionsRep.GetSession(Page, Sessoes.LoginUsuario_Logado).ToString(), 80,
                      "idModulo=" + "ControleAcesso" +
                      "&idUsuario=" + SessionsRep.GetSession(Page, Sessoes.IdUsuario_Logado).ToString() +
                      "&NomeCompleto=" + SessionsRep.GetSession(Page, Sessoes.NomeUsuario_Logado).ToString() +
                      "&AlteraSenha=" + SessionsRep.GetSession(Page, Sessoes.AlteraSenha_Login).ToString() +
                      "&idEmpresa=" + SessionsRep.GetSession(Page, Sessoes.IdEmpresa_Logado).ToString() +
                      "&nomeEmpresa=" + SessionsRep.GetSession(Page, Sessoes.NomeEmpresa_Logado).ToString() +
                      "&dataHoraLogon=" + SessionsRep.GetSession(Page, Sessoes.DataHora_Logon).ToString());
                Page.Response.Redirect("/VTManager/");
            }
        }
    }
}
