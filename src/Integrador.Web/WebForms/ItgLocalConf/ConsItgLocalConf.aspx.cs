/*
 * Search list for ITGLOCALCONF entries. The filter fields go to ITGLOCALCONF.GetItgLocalConf, and
 * the resulting table is kept in DadosPesquisa and rebound to grdConsulta on every postback. The
 * focused grid row supplies the Id for the edit and view form, or the row to delete. Before
 * leaving for the form, the filters are saved in FiltrosPesquisa. When the form redirects back
 * with the Consultar action, the first load restores them, reruns the search, and OnPreRender
 * places the grid on the returned Id. Base-class permission flags, together with whether any rows
 * exist, decide which buttons are enabled.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Utils.Classes;
using Utils.Controls;
using Integrador.Classes;
using Integrador.Classes.ItgLocalConf;
using Integrador.Library.MasterPages;
using Lib;
using DevExpress.Web;

namespace Integrador.WebForms.ItgLocalConf
{
    public partial class ConsItgLocalConf : ConsultaBase
    {

        #region Constantes

        /// <summary>
        /// Opened by Incluir, Alterar and Visualizar; Alterar and Visualizar pass the focused row's
        /// key as Id.
        /// </summary>
        public const string PaginaCadastro = "/WebForms/ItgLocalConf/CadItgLocalConf.aspx";
        /// <summary>
        /// Used both as the grid's KeyFieldName and as the column read from the focused row to
        /// build the Id, so it must match the key column of the table GetItgLocalConf returns.
        /// </summary>
        public const string KeyField = "IDLOCALCONF";

        #endregion

        #region Eventos

        protected void Page_Load(object sender, EventArgs e)
        {
            ((Consulta)this.Master).Titulo = "Consultar Locais de Conferência";
            // Pressing Enter in either filter box triggers the search button.
            Utilitarios.AddEnterActionTextBox(txtCodigo, btnPesquisar);
            Utilitarios.AddEnterActionTextBox(txtDescricao, btnPesquisar);

            // Postbacks rebind from DadosPesquisa because the grid's DataSource is not kept
            // between requests; paging and GetDataRow in the handlers read this rebound data.
            if (IsPostBack)
            {
                Bind();
            }
            else
            {
                // Access control runs only on the first load, using the menu table held in
                // session.
                Seguranca.ControlaAcesso(Page, (DataTable)SessionsRep.GetSession(Page, Sessoes.Menu));
                btnIncluir.Enabled = PermiteIncluir;
                
                // A fresh visit, with no stored data or no action, starts with an empty typed
                // table and no search. Any action other than Consultar leaves DadosPesquisa as it
                // is and binds nothing on this request.
                if (DadosPesquisa == null || Utilitarios.GetAcao() == AcoesPagina.Nenhum)
                {
                    DadosPesquisa = new DsITGLOCALCONF.ITGLOCALCONFDataTable();
                }
                else if (Utilitarios.GetAcao() == AcoesPagina.Consultar)
                {
                    // Filters are restored before Consultar because Consultar reads them straight
                    // from the controls.
                    RecuperaFiltros();
                    Consultar();
                }

                ScriptManager.GetCurrent(this.Page).SetFocus(txtDescricao);
                
            }
        }
        
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);

            // This is the Id the form page appends to its redirect back here.
            string id = Request.QueryString["Id"];

            // On the first load, without an "Id" the grid shows page 1 with row 0 focused. With one,
            // the grid is moved to the page and row of the record just edited or viewed. Postbacks
            // (paging) keep the grid where it is.
            if (IsPostBack) { return; }
            if (String.IsNullOrEmpty(id))
            {
                this.grdConsulta.PageIndex = 0;
                this.grdConsulta.FocusedRowIndex = 0;
            }
            else
            {
                GridViewDX.PosicionaLinha(this.grdConsulta, id);
            }
        }
        
        protected void btnPesquisar_Click(object sender, EventArgs e)
        {
            // Both are reset to 0 so a new result set is not shown on the page or row of the
            // previous one; the chained assignment sets FocusedRowIndex first.
            grdConsulta.PageIndex = grdConsulta.FocusedRowIndex = 0;
            Consultar();
        }

        protected void btnIncluir_Click(object sender, EventArgs e)
        {
            // Filters are stored before leaving so the Consultar redirect from the form can
            // restore them.
            GuardaFiltros();
            Response.Redirect(Utilitarios.Redirecionar(PaginaCadastro, AcoesPagina.Incluir));
        }

        protected void btnAlterar_Click(object sender, EventArgs e)
        {
            // -1 means the grid has no focused row.
            if (this.grdConsulta.FocusedRowIndex != -1)
            {
                GuardaFiltros();
                // GetDataRow reads the focused row from the bound DadosPesquisa, and its KeyField
                // value becomes the Id that the form passes to FindByIDLOCALCONF.
                Response.Redirect(Utilitarios.Redirecionar(PaginaCadastro, AcoesPagina.Alterar, "Id", this.grdConsulta.GetDataRow(this.grdConsulta.FocusedRowIndex)[KeyField].ToString()));
            }
            else
            {
                Utilitarios.Alerta(txtCodigo, "Selecione na lista o registro que deseja alterar!");
            }
        }

        protected void btnExcluir_Click(object sender, EventArgs e)
        {
            if (this.grdConsulta.FocusedRowIndex != -1)
            {
                Excluir();
            }
            else
            {
                Utilitarios.Alerta(txtCodigo, "Selecione na lista o registro que deseja excluir!");
            }
        }

        protected void btnVisualizar_Click(object sender, EventArgs e)
        {
            if (this.grdConsulta.FocusedRowIndex != -1)
            {
                GuardaFiltros();
                // Same flow as Alterar, but the form opens read-only.
                Response.Redirect(Utilitarios.Redirecionar(PaginaCadastro, AcoesPagina.Visualizar, "Id", this.grdConsulta.GetDataRow(this.grdConsulta.FocusedRowIndex)[KeyField].ToString()));
            }
            else
            {
                Utilitarios.Alerta(txtCodigo, "Selecione na lista o registro que deseja visualizar!");
            }
        }
        #endregion

        #region Métodos

        private void Consultar()
        {
            try
            {

                ITGLOCALCONF itgLocalConf = new ITGLOCALCONF();

                // Filter texts are passed as entered; the returned table replaces DadosPesquisa,
                // so later postbacks and paging work on this result.
                DadosPesquisa = (DataTable)itgLocalConf.GetItgLocalConf(txtCodigo.Text, txtDescricao.Text, rbSituacao.SelectedValue);

                Bind();
            }
            catch (Exception ex)
            {
                Utilitarios.Alerta(txtDescricao, Utilitarios.MensagemErro(ex));
            }
        }

        private void Bind()
        {
            try
            {
                // Set before DataBind so the grid's rows are keyed by IDLOCALCONF.
                grdConsulta.KeyFieldName = KeyField;
                grdConsulta.DataSource = DadosPesquisa;
                grdConsulta.DataBind();

                // Example: with zero rows, all three buttons are disabled even for users allowed
                // to alter, delete or view. With one or more rows, each button follows its own
                // permission flag.
                btnAlterar.Enabled = PermiteAlterar && DadosPesquisa != null && DadosPesquisa.Rows.Count > 0;
                btnExcluir.Enabled = PermiteExcluir && DadosPesquisa != null && DadosPesquisa.Rows.Count > 0;
                btnVisualizar.Enabled = PermiteVisualizar && DadosPesquisa != null && DadosPesquisa.Rows.Count > 0;
            }
            catch (Exception ex)
            {
                Utilitarios.Alerta(txtCodigo, Utilitarios.MensagemErro(ex));
            }
        }
        private void Excluir()
        {
            try
            {
                // If Excluir below throws, this row is left in DadosPesquisa and the grid is
                // unchanged.
                DsITGLOCALCONF.ITGLOCALCONFRow DTR = (DsITGLOCALCONF.ITGLOCALCONFRow)this.grdConsulta.GetDataRow(this.grdConsulta.FocusedRowIndex);

                ITGLOCALCONF itgLocalConf = new ITGLOCALCONF();
                
                itgLocalConf.Excluir(DTR, IdEmpresaLogada.ToString(), IdUsuarioLogado.ToString(), SiglaModulo, Request.UserHostName, Request.Url.ToString());
                // Delete followed by AcceptChanges removes the row from DadosPesquisa in memory,
                // so the list drops it without searching again. Deleting one of 3 rows leaves 2,
                // and deleting the only row disables Alterar, Excluir and Visualizar in Bind.
                DTR.Delete();
                DTR.AcceptChanges();
                Bind();
            }
            catch (Exception ex)
            {
                Utilitarios.Alerta(txtDescricao, Utilitarios.MensagemErro(ex));
            }
        }

        private void GuardaFiltros()
        {
            try
            {
                // The order is fixed: 0 code, 1 description, 2 situation; RecuperaFiltros reads
                // the same indexes.
                FiltrosPesquisa = new string[]
                { 
	                txtCodigo.Text,
	                txtDescricao.Text,
	                rbSituacao.SelectedValue
	            };
            }
            catch (Exception ex)
            {
                Utilitarios.Alerta(txtDescricao, Utilitarios.MensagemErro(ex));
            }
        }

        private void RecuperaFiltros()
        {
            try
            {
                // If FiltrosPesquisa is null or has fewer than three entries, the indexing throws
                // and the catch shows an alert, leaving the remaining fields as they were.
                txtCodigo.Text = FiltrosPesquisa[0];
                txtDescricao.Text = FiltrosPesquisa[1];
                rbSituacao.SelectedValue = FiltrosPesquisa[2];
            }
            catch (Exception ex)
            {
                Utilitarios.Alerta(txtDescricao, Utilitarios.MensagemErro(ex));
            }
        }
        #endregion
    }
}
