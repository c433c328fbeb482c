/*
 * Runs the form for one operator in insert, edit or view mode, chosen from the page action on the
 * first request. Edit and view parse the Id query value, look that row up in the inherited
 * DadosPesquisa operator table, fill the user dropdown and let Utilitarios load the form. Insert
 * fills defaults instead. Saving passes the page to ITGOPERADOR.Gravar and then either goes back
 * to ConsItgOperador with the same Id or reloads this page for another insert, and the history
 * button opens the audit list for the record in a modal popup.
 */
#region Bibliotecas

using System;
using System.Collections;
using System.Web.UI;
using System.Web.UI.WebControls;

using DevExpress.Web;

using Integrador.Library.MasterPages;
using Integrador.Classes.ItgOperador;
using Lib;
using Utils.Classes;
using ControleAcesso.Classes.Usuario;

#endregion

namespace Integrador.WebForms.ItgOperador
{
    public partial class CadItgOperador : CadastroBase
    {
        #region Fields

        /// <summary>
        /// Target of Fechar and Salvar e Fechar; when an Id is present it is handed back so the
        /// list page can refocus that row.
        /// </summary>
        public const string PaginaConsulta = "/WebForms/ItgOperador/ConsItgOperador.aspx";

        /// <summary>
        /// Set from the Id query value in edit and view modes; the page object lasts one request,
        /// so the value is not kept across postbacks.
        /// </summary>
        private decimal codigo = 0;

        #endregion

        #region Page_Load

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                if (Utilitarios.GetAcao() == AcoesPagina.Alterar) PreparaAlteracao();
                else if (Utilitarios.GetAcao() == AcoesPagina.Visualizar) PreparaVisualizacao();
                else PreparaInclusao();

                ScriptManager.GetCurrent(Page).SetFocus(txtIdIntegracao);
            }
        }

        #endregion

        #region Eventos Funções

        protected void btnSalvarNovo_Click(object sender, EventArgs e){ Salvar(false); }
        protected void btnSalvarFechar_Click(object sender, EventArgs e){ Salvar(true); }
        protected void btnFechar_Click(object sender, EventArgs e)
        {
            if (Request.QueryString["Id"] != null) Response.Redirect(Utilitarios.Redirecionar(PaginaConsulta, AcoesPagina.Consultar, "Id", Request.QueryString["Id"]));
            else Response.Redirect(Utilitarios.Redirecionar(PaginaConsulta, AcoesPagina.Consultar));
        }
        protected void btnHistorico_Click(object sender, EventArgs e) { ChamaPopupHistorico(ControleAcesso.Classes.DominioCA.DomFuncionalidadeModuloIT.Operadores, "Operadores"); }

        #endregion

        #region Metodos Funções

        private void PreparaAlteracao()
        {
            try
            {
                ((Cadastro)Master).Titulo = "Alterar Operador";
                // A missing Id converts to 0 and a non-numeric one throws, which the catch below
                // turns into an alert.
                codigo = Convert.ToDecimal(Request.QueryString["Id"]);
                // The typed table's Find returns null when no row in DadosPesquisa has this
                // IDOPERADOR.
                var codigos = ((DsITGOPERADOR.ITGOPERADORDataTable)DadosPesquisa).FindByIDOPERADOR(codigo); 
                // Edit and insert pass situation "1" to the user list, while view passes null
                // instead.
                CarregaUsuario("1");
                Utilitarios.PreparaAlteracao(Page, codigos);
            }
            catch (Exception ex) { Utilitarios.Alerta(txtCodigo, Utilitarios.MensagemErro(ex)); }
        }
        private void PreparaInclusao()
        {
            try
            {
                ((Cadastro)Master).Titulo = "Incluir Operador";
                CarregaUsuario("1");
                Utilitarios.PreparaInclusao(Page);
                txtIdUsuarioCad.Text = IdUsuarioLogado.ToString();
                // No saved record exists yet, so there is no audit history to open.
                btnHistorico.Enabled = false;
            }
            catch (Exception ex) { Utilitarios.Alerta(txtCodigo, Utilitarios.MensagemErro(ex)); }
        }
        private void PreparaVisualizacao()
        {
            try
            {
                ((Cadastro)Master).Titulo = "Visualizar Operador";
                codigo = Convert.ToDecimal(Request.QueryString["Id"]);
                CarregaUsuario(null);
                var codigos = ((DsITGOPERADOR.ITGOPERADORDataTable)DadosPesquisa).FindByIDOPERADOR(codigo);
                Utilitarios.PreparaVisualizacao(Page, codigos);
                btnSalvarFechar.Enabled = false;
                btnSalvarNovo.Enabled = false;
            }
            catch (Exception ex) { Utilitarios.Alerta(txtCodigo, Utilitarios.MensagemErro(ex)); }
        }
        private void Salvar(bool fechar)
        {
            try
            {
                var msg = String.Empty;
                var _rep = new ITGOPERADOR();
                // Gravar gets the whole Page and reads the form controls itself; any problem it
                // reports comes back in msg.
                _rep.Gravar(Page, IdEmpresaLogada.ToString(), IdUsuarioLogado.ToString(), SiglaModulo, Utilitarios.GetAcao(), ref msg);
                // A non-empty message stops the save here and leaves the user on the form with
                // what was typed.
                if (msg != string.Empty)
                {
                    Utilitarios.Alerta(txtCodigo, msg);
                    return;
                }
            }
            catch (Exception ex) { Utilitarios.Alerta(txtCodigo, Utilitarios.MensagemErro(ex)); return; }

            // Keeping the redirects out of the try stops the catch from turning the
            // ThreadAbortException that Response.Redirect raises to end the request into an error
            // alert.
            if (fechar)
            {
                ((Cadastro)Master).Salvo = null;
                if (Request.QueryString["Id"] != null) Response.Redirect(Utilitarios.Redirecionar(PaginaConsulta, AcoesPagina.Consultar, "Id", Request.QueryString["Id"]));
                else Response.Redirect(Utilitarios.Redirecionar(PaginaConsulta, AcoesPagina.Consultar));
            }
            else
            {
                ((Cadastro)Master).Salvo = true;
                // Save-and-new reloads this same path with the Incluir action, so PreparaInclusao
                // runs again on the fresh request.
                Response.Redirect(Utilitarios.Redirecionar(Page.Request.Path, AcoesPagina.Incluir));
            }
        }
        private void ChamaPopupHistorico(ControleAcesso.Classes.DominioCA.DomFuncionalidadeModuloIT funcionalidade, string tituloPopup)
        {
            try
            {
                Hashtable param = new Hashtable();
                param.Add("Sigla", SiglaModulo);
                param.Add("Func", funcionalidade.GetHashCode().ToString());
                // Id1 comes from the query string, which insert mode lacks; the button is disabled
                // there.
                param.Add("Id1", Request.QueryString["Id"]);
                param.Add("Titulo", tituloPopup);
                param.Add("GeraPostBackVolta", "n");
                PopUpModalDX.CriarPopupModal(popUp, 450, 770, true, true, DevExpress.Web.PopupVerticalAlign.WindowCenter, "Histórico", Utilitarios.RedirecionarOutroModulo("/ControleAcesso/WebForms/Auditoria/ConsAuditoria.aspx", AcoesPagina.Consultar, param));
            }
            catch (Exception ex) { Utilitarios.Alerta(txtCodigo, Utilitarios.MensagemErro(ex)); }
        }
        private void CarregaUsuario(string situacao)
        {
            // Failures are rethrown as a new exception that carries only the message, and the
            // calling Prepara method shows that message as an alert.
            try
            {
                ddlIdUsuario.Items.Clear();
                var _rep = new USUARIO();
                ddlIdUsuario.Items.AddRange(_rep.GetListaUsuarioColaboradorByIdEmpresa(IdEmpresaLogada.ToString(), situacao));
                // With exactly two entries the one at index 1 is preselected; any other count
                // leaves the selection unchanged.
                if (ddlIdUsuario.Items.Count == 2) ddlIdUsuario.SelectedValue = ddlIdUsuario.Items[1].Value;
            }
            catch (Exception ex) { throw new Exception(ex.Message); }
        }

        #endregion
    }
}
