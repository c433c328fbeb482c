/*
 * Lists operators and sends the user to CadItgOperador to insert, edit or view one. A search
 * passes the code, name, login and situation filters to ITGOPERADOR.GetItgOperador, stores the
 * result in DadosPesquisa and binds it to the grid, and every later postback rebinds that same
 * table. Before leaving for the record page the filters are saved in FiltrosPesquisa. When the
 * page comes back with the Consultar action they are restored and the search runs again, and
 * OnPreRender focuses the row named by Id. Deleting removes the row on the server and then from
 * the in-memory table.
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
using Integrador.Library.MasterPages;
using Integrador.Classes.ItgOperador;
using Lib;

#endregion

namespace Integrador.WebForms.ItgOperador
{
    public partial class ConsItgOperador : ConsultaBase
    {
        #region Fields

        public const string PaginaCadastro = "/WebForms/ItgOperador/CadItgOperador.aspx";
        /// <summary>
        /// Grid key and the column whose value is sent as Id to the record page and matched again
        /// on return.
        /// </summary>
        public const string KeyField = "IDOPERADOR";

        #endregion

        #region Page_Load

        protected void Page_Load(object sender, EventArgs e)
        {

            ((Consulta)Master).Titulo = "Consultar Operadores de Conferência";

            Utilitarios.AddEnterActionTextBox(txtCodigo, btnPesquisar);
            Utilitarios.AddEnterActionTextBox(txtNome, btnPesquisar);
            Utilitarios.AddEnterActionTextBox(txtLogin, btnPesquisar);

            // Postbacks rebind the stored table so the grid still holds rows when button handlers
            // call GetDataRow.
            if (IsPostBack){ Bind(); }
            else
            {             
                // Applies the access rules from the menu table kept in session.
                Seguranca.ControlaAcesso(Page, (DataTable)SessionsRep.GetSession(Page, Sessoes.Menu));

                btnIncluir.Enabled = PermiteIncluir;

                // With nothing stored, or with the Vazio action, an empty operator table replaces
                // DadosPesquisa, so a later Bind shows no rows.
                if (DadosPesquisa == null || Utilitarios.GetAcao() == AcoesPagina.Vazio) { DadosPesquisa = new DsITGOPERADOR.ITGOPERADORDataTable(); }
                else if (Utilitarios.GetAcao() == AcoesPagina.Consultar)
                {
                    RecuperaFiltros();
                    Consultar();
                }

                ScriptManager.GetCurrent(Page).SetFocus(txtNome);
            }
        }
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);

            // On the first load, with no Id the grid shows its first page and first row; otherwise
            // the row whose key matches the Id returned by the record page is focused.
            if (IsPostBack) { return; }
            string codigo = Request.QueryString["Id"];
            if (String.IsNullOrEmpty(codigo)){ grdConsulta.PageIndex = grdConsulta.FocusedRowIndex = 0; }
            else{ GridViewDX.PosicionaLinha(grdConsulta, codigo); }
        }

        #endregion

        #region Funçőes Eventos

        protected void btnPesquisar_Click(object sender, EventArgs e)
        {
            // Returning to page 0 and row 0 keeps the focus inside the new result, which may be
            // shorter than the old one.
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
            // A FocusedRowIndex of -1 means no row is focused.
            if (grdConsulta.FocusedRowIndex != -1)
            {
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
                var itgOperador = new ITGOPERADOR();
                // The two nulls fill parameters that this page has no filters for.
                DadosPesquisa = itgOperador.GetItgOperador(txtCodigo.Text, txtNome.Text, txtLogin.Text, null, null, rbSituacao.SelectedValue);
                Bind();
            }
            catch (Exception ex) { Utilitarios.Alerta(txtNome,Utilitarios.MensagemErro(ex)); }
        }
        private void Bind()
        {
            try
            {
                grdConsulta.KeyFieldName = KeyField;
                grdConsulta.DataSource = DadosPesquisa;
                grdConsulta.DataBind();

                // With DadosPesquisa null, the lifted comparison null > 0 is false and the buttons
                // stay off; with 0 rows they are off too, even when permitted.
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
                // The cast works because the grid is bound to the typed operator table.
                var itgoperadorRow = (DsITGOPERADOR.ITGOPERADORRow)grdConsulta.GetDataRow(grdConsulta.FocusedRowIndex);

                var itgoperador = new ITGOPERADOR();
                // Server delete, given the company, user, module, client host and page URL.
                itgoperador.Excluir(itgoperadorRow, IdEmpresaLogada.ToString(), IdUsuarioLogado.ToString(), SiglaModulo, Page.Request.UserHostName, Page.Request.Url.ToString());

                // The row is dropped locally only after the server call succeeds: Delete then
                // AcceptChanges removes it from DadosPesquisa, so Bind shows the list without a
                // new query. If Excluir throws, the row stays.
                itgoperadorRow.Delete();
                itgoperadorRow.AcceptChanges();

                Bind();
            }
            catch (Exception ex) { Utilitarios.Alerta(txtNome,Utilitarios.MensagemErro(ex)); }
        }
        private void GuardaFiltros()
        {
            // Order is code, name, login, situation; RecuperaFiltros reads the same indices.
            try { FiltrosPesquisa = new string[4] {txtCodigo.Text, txtNome.Text, txtLogin.Text, rbSituacao.SelectedValue }; }
            catch (Exception ex) { Utilitarios.Alerta(txtNome, Utilitarios.MensagemErro(ex)); }
        }
        private void RecuperaFiltros()
        {
            // If FiltrosPesquisa is null or the saved situation is not in the list, the exception
            // is caught and shown as an alert, and the fields after it are not restored.
            try { txtCodigo.Text = FiltrosPesquisa[0]; txtNome.Text = FiltrosPesquisa[1]; txtLogin.Text = FiltrosPesquisa[2]; rbSituacao.SelectedValue = FiltrosPesquisa[3]; }
            catch (Exception ex) { Utilitarios.Alerta(txtNome, Utilitarios.MensagemErro(ex)); }
        }

        #endregion
    }
}
