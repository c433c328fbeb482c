/*
 * Lists products with the same search-and-navigate flow as the operator list, targeting
 * CadItgProduto. Code, integration id, description and situation go to ITGPRODUTO.GetItgProduto,
 * and the resulting table lives in DadosPesquisa and is rebound on every postback so the grid and
 * its buttons keep working. Filters are held in FiltrosPesquisa while the user is on the record
 * page, and they are restored here only when the page comes back with the Pesquisar action.
 * Deleting calls ITGPRODUTO.Excluir and then drops the row from the local table.
 */
#region Bibliotecas

using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;

using AjaxControlToolkit;
using DevExpress.Web;

using Utils.Classes;
using Utils.Controls;
using Integrador.Classes;
using Integrador.Classes.ItgProduto;
using Lib;
using Integrador.Library.MasterPages;
using ControleAcesso.Classes.Usuario;
using ControleAcesso.Classes.DominioCA;
using Integrador.Classes.ItgOperador;

#endregion

namespace Integrador.WebForms.ItgProduto
{
    public partial class ConsItgProduto : ConsultaBase
    {
        #region Fields

        public const string PaginaCadastro = "/WebForms/ItgProduto/CadItgProduto.aspx";
        /// <summary>
        /// Key of the grid rows; its value becomes the Id query value for edit and view.
        /// </summary>
        public const string KeyField = "IDPRODUTO";

        #endregion

        #region Page_Load

        protected void Page_Load(object sender, EventArgs e)
        {
            ((Consulta)Master).Titulo = "Consultar Produtos";

            // Enter in the code, integration id or description box fires btnPesquisar.
            Utilitarios.AddEnterActionTextBox(txtCodigo, btnPesquisar);
            Utilitarios.AddEnterActionTextBox(txtIdIntegracao, btnPesquisar);
            Utilitarios.AddEnterActionTextBox(txtDescricao, btnPesquisar);

            // Every postback binds DadosPesquisa again before any click handler reads rows from
            // the grid, since Page_Load runs ahead of control events.
            if (IsPostBack){ Bind(); }
            else
            {             
                Seguranca.ControlaAcesso(Page, (DataTable)SessionsRep.GetSession(Page, Sessoes.Menu));

                btnIncluir.Enabled = PermiteIncluir;

                // No stored table, or the Vazio action, starts over with an empty product table.
                if (DadosPesquisa == null || Utilitarios.GetAcao() == AcoesPagina.Vazio) { DadosPesquisa = new DsITGPRODUTO.ITGPRODUTODataTable(); }
                else if (Utilitarios.GetAcao() == AcoesPagina.Pesquisar)
                {
                    // Coming back with the Pesquisar action restores the filters saved by
                    // GuardaFiltros before searching again, so the user sees the same list.
                    RecuperaFiltros();
                    Consultar();
                }

                ScriptManager.GetCurrent(Page).SetFocus(txtDescricao);
            }
        }
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);

            // On the first load, an empty Id resets the grid to its first page and row; an Id
            // returned from the record page refocuses the row with that key value.
            if (IsPostBack) { return; }
            string codigo = Request.QueryString["Id"];
            if (String.IsNullOrEmpty(codigo)){ grdConsulta.PageIndex = grdConsulta.FocusedRowIndex = 0; }
            else{ GridViewDX.PosicionaLinha(grdConsulta, codigo); }
        }

        #endregion

        #region Funçőes Eventos

        protected void btnPesquisar_Click(object sender, EventArgs e)
        {
            // A new search starts on the first page with its first row focused, so the old
            // position cannot point past the end of the new result.
            grdConsulta.PageIndex = grdConsulta.FocusedRowIndex = 0;
            Consultar();
        }
        protected void btnIncluir_Click(object sender, EventArgs e)
        {
            GuardaFiltros();
            Response.Redirect(Utilitarios.Redirecionar(PaginaCadastro, AcoesPagina.Incluir));
        }
        protected void btnAlterar_Click(object sender, EventArgs e)
        {
            // A FocusedRowIndex of -1 means no row is selected, so the user gets an alert instead.
            if (grdConsulta.FocusedRowIndex != -1)
            {
                // Filters are saved first so the list can be rebuilt when the user comes back.
                GuardaFiltros();
                Response.Redirect(Utilitarios.Redirecionar(PaginaCadastro, AcoesPagina.Alterar, "Id", grdConsulta.GetDataRow(grdConsulta.FocusedRowIndex)[KeyField].ToString()));
            }
            else { Utilitarios.Alerta(txtCodigo, "Selecione na lista o registro que deseja alterar!"); }
        }
        protected void btnExcluir_Click(object sender, EventArgs e)
        {
            if (grdConsulta.FocusedRowIndex != -1){ Excluir(); }
            else { Utilitarios.Alerta(txtCodigo, "Selecione na lista o registro que deseja excluir!"); }
        }
        protected void btnVisualizar_Click(object sender, EventArgs e)
        {
            if (grdConsulta.FocusedRowIndex != -1)
            {
                GuardaFiltros();
                Response.Redirect(Utilitarios.Redirecionar(PaginaCadastro, AcoesPagina.Visualizar, "Id", grdConsulta.GetDataRow(grdConsulta.FocusedRowIndex)[KeyField].ToString()));
            }
            else { Utilitarios.Alerta(txtCodigo, "Selecione na lista o registro que deseja visualizar!"); }
        }

        #endregion

        #region Funçőes Metodos

        private void Consultar()
        {
            try
            {
                var itgProduto = new ITGPRODUTO();
                // Situation is passed as the radio list's SelectedValue, which is an empty string
                // when nothing is chosen.
                DadosPesquisa = itgProduto.GetItgProduto(txtCodigo.Text, txtIdIntegracao.Text, txtDescricao.Text, rbSituacao.SelectedValue);
                Bind();
            }
            catch (Exception ex) { Utilitarios.Alerta(txtDescricao,Utilitarios.MensagemErro(ex)); }
        }
        private void Bind()
        {
            try
            {
                grdConsulta.KeyFieldName = KeyField;
                grdConsulta.DataSource = DadosPesquisa;
                grdConsulta.DataBind();

                // DadosPesquisa?.Rows.Count gives null for a null table, and null > 0 is false, so
                // each row button needs both its permission and at least one row.
                btnAlterar.Enabled = PermiteAlterar && DadosPesquisa?.Rows.Count > 0;
                btnExcluir.Enabled = PermiteExcluir && DadosPesquisa?.Rows.Count > 0;
                btnVisualizar.Enabled = PermiteVisualizar && DadosPesquisa?.Rows.Count > 0;
            }
            catch (Exception ex) { Utilitarios.Alerta(txtCodigo, Utilitarios.MensagemErro(ex)); }
        }
        private void Excluir()
        {
            try
            {
                // Reads the focused row as a typed product row; this relies on the grid having
                // been bound to DadosPesquisa by the Bind call in Page_Load.
                var itgprodutoRow = (DsITGPRODUTO.ITGPRODUTORow)grdConsulta.GetDataRow(grdConsulta.FocusedRowIndex);

                var itgProduto = new ITGPRODUTO();
                // The server-side delete receives the company, user, module, host name and full
                // URL along with the row.
                itgProduto.Excluir(itgprodutoRow, IdEmpresaLogada.ToString(), IdUsuarioLogado.ToString(), SiglaModulo, Page.Request.UserHostName, Page.Request.Url.ToString());

                // Deleting and accepting changes removes the row from the cached table, so the
                // rebind below shows the delete without searching again.
                itgprodutoRow.Delete();
                itgprodutoRow.AcceptChanges();

                Bind();
            }
            catch (Exception ex) { Utilitarios.Alerta(txtDescricao,Utilitarios.MensagemErro(ex)); }
        }
        private void GuardaFiltros()
        {
            // Four values in the order code, integration id, description, situation, matched by
            // index in RecuperaFiltros.
            try { FiltrosPesquisa = new string[4] {txtCodigo.Text, txtIdIntegracao.Text, txtDescricao.Text, rbSituacao.SelectedValue }; }
            catch (Exception ex) { Utilitarios.Alerta(txtDescricao, Utilitarios.MensagemErro(ex)); }
        }
        private void RecuperaFiltros()
        {
            // Restores the values in order; a missing array or an unknown situation value throws,
            // which stops the remaining assignments and is shown as an alert.
            try { txtCodigo.Text = FiltrosPesquisa[0]; txtIdIntegracao.Text = FiltrosPesquisa[1]; txtDescricao.Text = FiltrosPesquisa[2]; rbSituacao.SelectedValue = FiltrosPesquisa[3]; }
            catch (Exception ex) { Utilitarios.Alerta(txtDescricao, Utilitarios.MensagemErro(ex)); }
        }

        #endregion
    }
}
