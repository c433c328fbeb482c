/*
 * Landing page that first sends the user to the login page or the password-change page when
 * needed. It then enables one image button for each module the user's cached menu grants, and
 * shows a message button, with an optional pop-up, when messages are pending. All state lives in
 * session: module sigla, user and company ids, the menu table and the message table. The tables
 * are each loaded once and reused on later requests. Each module button re-issues the
 * authentication cookie from session values before redirecting to that module's root.
 */
using Configuracoes.Classes.Mensagem;
using ControleAcesso.Classes.Menu;
using ControleAcesso.Classes.Usuario;
using Integrador.Classes;
using Utils.Classes;
using System;

namespace Integrador
{
    public partial class Default : System.Web.UI.Page
    {


        /// <summary>
        /// Session-backed, so the message table fetched once is reused by later requests and by
        /// btnGeraPostBack_Click. VerificarMensagem queries only while this is null, so an empty
        /// but non-null result is also kept and not fetched again.
        /// </summary>
        private DsMENSAGEM.MENSAGEMDataTable mensagemUsuario
        {
            get { return (DsMENSAGEM.MENSAGEMDataTable)SessionsRep.GetSession(this.Page, Sessoes.Mensagem_Usuario); }
            set { SessionsRep.AddSession(this.Page, Sessoes.Mensagem_Usuario, value); }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // First request only: set the default sigla, check authentication, then fill the
            // module buttons and check messages. Postbacks skip all of this and only refresh the
            // login label.
            if (!IsPostBack)
            {
                // Setando Sigla do Modulo para Logon
                if (SessionsRep.GetSession(this.Page, Sessoes.Sigla_Modulo) == null)
                {
                    // Set only when absent, so a sigla already stored in session is kept and is
                    // the one passed to the message lookup below.
                    SessionsRep.AddSession(this.Page, Sessoes.Sigla_Modulo, "IT");
                }

                // Response.Redirect with one argument ends the request. So the steps after this
                // chain run only for an authenticated user whose AlteraSenha flag is not "S"; that
                // flag must be in session for the ToString call.
                if (!Seguranca.ObterCookieAutenticacao(this.Page))
                    Response.Redirect("/ControleAcesso/Login/Login.aspx");
                else if (SessionsRep.GetSession(this.Page, Sessoes.AlteraSenha_Login).ToString() == "S")
                {
                    Response.Redirect("/ControleAcesso/WebForms/Senha/ManutencaoSenha.aspx");
                }
                else if (Request.QueryString["msg"] != null)
                {
                    // An optional msg value in the query string is shown to the user as an alert.
                    Utilitarios.Alerta(this.Page, Request.QueryString["msg"]);
                }

                HabilitaBotoesModulos();
                // Requires the logged-in user id, parsable as a decimal, and the sigla set above
                // to be present in session.
                VerificarMensagem(decimal.Parse(SessionsRep.GetSession(this.Page, Sessoes.IdUsuario_Logado).ToString()), SessionsRep.GetSession(this.Page, Sessoes.Sigla_Modulo).ToString());
            }
            // Outside the IsPostBack check, so the label is set from the session name on every
            // request, postbacks included.
            lblInfLogin.Text = "Usuário Logado: " + SessionsRep.GetSession(Page, Sessoes.NomeUsuario_Logado).ToString();
        }

        /// <summary>
        /// Fills the menu cache if needed, then enables each module button only when the menu table
        /// has at least one row with that module's SIGLAMODULO code.
        /// </summary>
        private void HabilitaBotoesModulos()
        {
            // Buscando Menu do Usáruio
            if (SessionsRep.GetSession(this.Page, Sessoes.Menu) == null)
            {
                USUARIO usuario = new USUARIO();
                // The menu is built from the logged-in user id and company id and stored in
                // session, so later requests skip this query.
                SessionsRep.AddSession(this.Page, Sessoes.Menu, usuario.GetItemAcessoByUsuario(System.Convert.ToDecimal(SessionsRep.GetSession(this.Page, Sessoes.IdUsuario_Logado)), SessionsRep.GetSession(this.Page, Sessoes.IdEmpresa_Logado).ToString(), null));
            }

            // Conteúdo do Menu
            System.Data.DataTable dt = new System.Data.DataTable();
            // DataTable.Select with a filter expression returns the matching rows, so a Length
            // above zero below means the module appears in at least one menu item.
            dt = (DsMENU.CarregaMenuDataTable)SessionsRep.GetSession(this.Page, Sessoes.Menu);

            // Módulos controle de Acesso
            btnModuloControleAcesso.Enabled = (dt.Select("SIGLAMODULO = 'CA'").Length > 0);

            // Módulos Configuração
            btnModuloConfig.Enabled = (dt.Select("SIGLAMODULO = 'CF'").Length > 0);

            // Módulos PDV
            btnModuloPdv.Enabled = (dt.Select("SIGLAMODULO = 'VT'").Length > 0);

            // Módulos CCT
            btnModuloCCT.Enabled = (dt.Select("SIGLAMODULO = 'CC'").Length > 0);

            // Habilitando Tooltip
            btnModuloControleAcesso.ToolTip = btnModuloControleAcesso.Enabled ? btnModuloControleAcesso.ToolTip : "Acesso Negado ao Módulo Controle de Acesso";
            // Enabled buttons keep the tooltip from the markup; only disabled ones get an
            // access-denied text.
            btnModuloConfig.ToolTip = btnModuloConfig.Enabled ? btnModuloConfig.ToolTip : "Acesso Negado ao Módulo Configurações";
            btnModuloPdv.ToolTip = btnModuloPdv.Enabled ? btnModuloPdv.ToolTip : "Acesso Negado ao Módulo PDV";
            btnModuloCCT.ToolTip = btnModuloCCT.Enabled ? btnModuloCCT.ToolTip : "Acesso Negado ao Módulo CCT";
        }

        /// <summary>
        /// Re-creates the authentication cookie for the login name with a payload of
        /// ampersand-joined key=value pairs read from session: user id, full name, password-change
        /// flag, company id and name, and logon time. It then redirects to the module root. Every
        /// one of these session values must be present, or ToString throws.
        /// </summary>
        protected void btnModuloControleAcesso_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            Seguranca.CriarCookieAutenticacao(this.Page, SessionsRep.GetSession(this.Page, Sessoes.LoginUsuario_Logado).ToString(), 80,
                    "idModulo=ControleAcesso" +
                    "&idUsuario=" + SessionsRep.GetSession(this.Page, Sessoes.IdUsuario_Logado).ToString() +
                    "&NomeCompleto=" + SessionsRep.GetSession(this.Page, Sessoes.NomeUsuario_Logado).ToString() +
                    "&AlteraSenha=" + SessionsRep.GetSession(this.Page, Sessoes.AlteraSenha_Login).ToString() +
                    "&idEmpresa=" + SessionsRep.GetSession(this.Page, Sessoes.IdEmpresa_Logado).ToString() +
                    "&nomeEmpresa=" + SessionsRep.GetSession(this.Page, Sessoes.NomeEmpresa_Logado).ToString() +
                    "&dataHoraLogon=" + SessionsRep.GetSession(this.Page, Sessoes.DataHora_Logon).ToString());
            Response.Redirect("/ControleAcesso/");
        }

        /// <summary>
        /// Builds the same cookie payload as btnModuloControleAcesso_Click; only the redirect
        /// target differs.
        /// </summary>
        protected void btnModuloConfig_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            Seguranca.CriarCookieAutenticacao(this.Page, SessionsRep.GetSession(this.Page, Sessoes.LoginUsuario_Logado).ToString(), 80,
                    "idModulo=ControleAcesso" +
                    "&idUsuario=" + SessionsRep.GetSession(this.Page, Sessoes.IdUsuario_Logado).ToString() +
                    "&NomeCompleto=" + SessionsRep.GetSession(this.Page, Sessoes.NomeUsuario_Logado).ToString() +
                    "&AlteraSenha=" + SessionsRep.GetSession(this.Page, Sessoes.AlteraSenha_Login).ToString() +
                    "&idEmpresa=" + SessionsRep.GetSession(this.Page, Sessoes.IdEmpresa_Logado).ToString() +
                    "&nomeEmpresa=" + SessionsRep.GetSession(this.Page, Sessoes.NomeEmpresa_Logado).ToString() +
                    "&dataHoraLogon=" + SessionsRep.GetSession(this.Page, Sessoes.DataHora_Logon).ToString());
            Response.Redirect("/Configuracoes/");
        }

        /// <summary>
        /// Builds the same cookie payload as btnModuloControleAcesso_Click, then redirects to
        /// /VTManager/.
        /// </summary>
        protected void btnModuloPdv_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            Seguranca.CriarCookieAutenticacao(this.Page, SessionsRep.GetSession(this.Page, Sessoes.LoginUsuario_Logado).ToString(), 80,
                    "idModulo=ControleAcesso" +
                    "&idUsuario=" + SessionsRep.GetSession(this.Page, Sessoes.IdUsuario_Logado).ToString() +
                    "&NomeCompleto=" + SessionsRep.GetSession(this.Page, Sessoes.NomeUsuario_Logado).ToString() +
                    "&AlteraSenha=" + SessionsRep.GetSession(this.Page, Sessoes.AlteraSenha_Login).ToString() +
                    "&idEmpresa=" + SessionsRep.GetSession(this.Page, Sessoes.IdEmpresa_Logado).ToString() +
                    "&nomeEmpresa=" + SessionsRep.GetSession(this.Page, Sessoes.NomeEmpresa_Logado).ToString() +
                    "&dataHoraLogon=" + SessionsRep.GetSession(this.Page, Sessoes.DataHora_Logon).ToString());
            Response.Redirect("/VTManager/");
        }

        protected void btnModuloEscolar_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            // Builds the same cookie payload as btnModuloControleAcesso_Click, then redirects to
            // /CCT/.
            Seguranca.CriarCookieAutenticacao(this.Page, SessionsRep.GetSession(this.Page, Sessoes.LoginUsuario_Logado).ToString(), 80,
                    "idModulo=ControleAcesso" +
                    "&idUsuario=" + SessionsRep.GetSession(this.Page, Sessoes.IdUsuario_Logado).ToString() +
                    "&NomeCompleto=" + SessionsRep.GetSession(this.Page, Sessoes.NomeUsuario_Logado).ToString() +
                    "&AlteraSenha=" + SessionsRep.GetSession(this.Page, Sessoes.AlteraSenha_Login).ToString() +
                    "&idEmpresa=" + SessionsRep.GetSession(this.Page, Sessoes.IdEmpresa_Logado).ToString() +
                    "&nomeEmpresa=" + SessionsRep.GetSession(this.Page, Sessoes.NomeEmpresa_Logado).ToString() +
                    "&dataHoraLogon=" + SessionsRep.GetSession(this.Page, Sessoes.DataHora_Logon).ToString());
            Response.Redirect("/CCT/");
        }

        protected void btnMensagem_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            // Loads the inbox page into the shared popUp control; its address comes from
            // Utilitarios.Redirecionar with the NovoRegistro page action.
            Lib.PopUpModalDX.CriarPopupModal(
                popUp,
                650,
                850,
                true,
                true,
                DevExpress.Web.PopupVerticalAlign.WindowCenter,
                "Caixa de Entrada",
                Utilitarios.Redirecionar("/Integrador/WebForms/MensagemUsuario/ConsMensagemUsuario.aspx", AcoesPagina.NovoRegistro, null));
        }


        /// <summary>
        /// Shows btnMensagem only when the cached table has rows, and opens a pop-up for a row
        /// flagged EXIBIRPOPUP = 1. Any exception becomes an alert instead of escaping to the page.
        /// </summary>
        private void VerificarMensagem(decimal idUsuarioLogado, string siglaModulo)
        {
            try
            {
                MENSAGEM msg = new MENSAGEM();
                if (mensagemUsuario == null)
                {
                    // Messages addressed to this user for the given module sigla.
                    mensagemUsuario = msg.GetMensagemDestUsuario(idUsuarioLogado, siglaModulo);
                }

                if (mensagemUsuario != null && mensagemUsuario.Rows.Count > 0)
                {
                    btnMensagem.Visible = true;

                    // Only one pop-up is opened: with two flagged rows, only the IDMENSAGEM of the
                    // first row Select returns is used.
                    if (mensagemUsuario.Select("EXIBIRPOPUP = 1").Length > 0)
                    {
                        ChamaPopupMensagem(mensagemUsuario.Select("EXIBIRPOPUP = 1")[0]["IDMENSAGEM"].ToString());
                    }
                }
                else
                {
                    btnMensagem.Visible = false;
                }
            }
            catch (Exception eErro)
            {
                Utilitarios.Alerta(btnMensagem, Utilitarios.MensagemErro(eErro));
            }
        }

        /// <summary>
        /// Loads the message viewer into popUp, passing the message id as the idMensagem query
        /// value; errors become an alert.
        /// </summary>
        private void ChamaPopupMensagem(string idMensagem)
        {
            try
            {
                Lib.PopUpModalDX.CriarPopupModal(
                    popUp,
                    600,
                    800,
                    true,
                    true,
                    DevExpress.Web.PopupVerticalAlign.WindowCenter,
                    "Visualizar Mensagem",
                    Utilitarios.Redirecionar("/Integrador/WebForms/PopUp/PopUpVisualizaMensagem.aspx", AcoesPagina.NovoRegistro, "idMensagem", idMensagem));
            }
            catch (Exception eErro)
            {
                Utilitarios.Alerta(btnMensagem, Utilitarios.MensagemErro(eErro));
            }
        }

        /// <summary>
        /// Re-runs the message check on a postback, since Page_Load does it only on the first
        /// request. It reads the same session keys and reuses the cached table.
        /// </summary>
        protected void btnGeraPostBack_Click(object sender, EventArgs e)
        {
            VerificarMensagem(decimal.Parse(SessionsRep.GetSession(this.Page, Sessoes.IdUsuario_Logado).ToString()), SessionsRep.GetSession(this.Page, Sessoes.Sigla_Modulo).ToString());
        }
    }
}
