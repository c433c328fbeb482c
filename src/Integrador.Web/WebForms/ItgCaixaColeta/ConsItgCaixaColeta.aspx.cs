/*
 * Lists caixa coleta records in a DevExpress grid filtered by code, company, department, caixa,
 * description and situation, deletes the focused record, or sends it to CadItgCaixaColeta to
 * include, change or view it. Consultar stores the query result in DadosPesquisa, and Bind binds
 * that table on each postback so handlers can read the focused row. GuardaFiltros saves the
 * filters before each redirect. CadItgCaixaColeta comes back with Retornar, possibly with Id;
 * RecuperaFiltros then restores the filters and the query reruns. OnPreRender focuses either the
 * first row or the row for that Id.
 */
using System;
using System.Data;
using System.Web.UI;
using DevExpress.Web;
using Utils.Classes;
using Integrador.Classes.ItgCaixaColeta;
using System.Configuration;

namespace Integrador.WebForms.ItgCaixaColeta
{
    public partial class ConsItgCaixaColeta : ConsultaBase
    {
        public const string PaginaCadastro = "/WebForms/ItgCaixaColeta/CadItgCaixaColeta.aspx";

        /// <summary>
        /// Grid key and the column whose value travels as Id; CadItgCaixaColeta finds the same row
        /// by it through FindByIDCAIXACOL.
        /// </summary>
        public const string KeyField = "IDCAIXACOL";

        #region Events
        protected void Page_Load(object sender, EventArgs e)
        {
            (Master as Library.MasterPages.Consulta).Titulo = "Consultar Caixas Coletas";

            #region Eventos caixas
            Utilitarios.AddEnterActionTextBox(txtCodigo, btnPesquisar);
            Utilitarios.AddEnterActionTextBox(txtIdEmpresa, btnPesquisar);
            Utilitarios.AddEnterActionTextBox(txtIdDepartamento, btnPesquisar);
            Utilitarios.AddEnterActionTextBox(txtIdCaixa, btnPesquisar);
            Utilitarios.AddEnterActionTextBox(txtDescricao, btnPesquisar);
            #endregion

            #region Validações gerais de carregamento de página
            // Page_Load runs before the button handlers and the grid's DataSource is not kept
            // between requests, so this rebind lets GetDataRow in the handlers find the focused
            // row.
            if (IsPostBack)
            {
                // Refazer o DataBind para funcionar o evento dos Grids
                Bind();
            }
            else
            {
                Seguranca.ControlaAcesso(Page, (DataTable)Classes.SessionsRep.GetSession(Page, Classes.Sessoes.Menu));

                btnIncluir.Enabled = PermiteIncluir;

                // A first visit or a Pesquisar action starts from an empty typed table, so the
                // grid is empty and Bind disables change, delete and view; other actions with
                // stored data keep DadosPesquisa.
                if (this.DadosPesquisa == null || Utilitarios.GetAcao() == AcoesPagina.Pesquisar)
                {
                    this.DadosPesquisa = new DsITGCAIXACOLETA.ITGCAIXACOLETADataTable();
                }
                else if (Utilitarios.GetAcao() == AcoesPagina.Retornar)
                {
                    // Reached from the register page's close or save-and-close; filters are
                    // restored first because Consultar reads them from the controls.
                    RecuperaFiltros();
                    Consultar();
                }
                ScriptManager.GetCurrent(Page).SetFocus(txtDescricao);
            }
            #endregion
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);

            // Esta instrução permite que quando voltar de uma alteração, o primeiro registro do GridView possa ficar selecionado.

            string Id = Request.QueryString["Id"];

            // On the first load, without an Id the first row of the first page gets focus; with one,
            // the row of the record just edited or viewed is located. Postbacks (paging) keep the
            // grid where it is.
            if (IsPostBack) { return; }
            // Example: save-and-close of record 15 returns with Id=15, which PosicionaLinha
            // receives; after a chain of save-and-new the return carries no Id, so page 0 and row
            // 0 are focused.
            if (String.IsNullOrEmpty(Id))
            {
                grdConsulta.PageIndex = 0;
                grdConsulta.FocusedRowIndex = 0;
            }
            else
            {
                Lib.GridViewDX.PosicionaLinha(grdConsulta, Id);
            }
        }

        protected void btnPesquisar_Click(object sender, EventArgs e)
        {
            // Resetting page and focus first makes a new result open on its first row.
            grdConsulta.PageIndex = grdConsulta.FocusedRowIndex = 0;
            Consultar();
        }

        protected void btnIncluir_Click(object sender, EventArgs e)
        {
            // Include carries no Id, so returning from it focuses the first row.
            GuardaFiltros();

            Response.Redirect(Utilitarios.Redirecionar(PaginaCadastro, AcoesPagina.Incluir, null));
        }

        protected void btnAlterar_Click(object sender, EventArgs e)
        {
            // FocusedRowIndex is -1 when no row is focused, so there is no key to send.
            if (grdConsulta.FocusedRowIndex != -1)
            {
                GuardaFiltros();

                Response.Redirect(Utilitarios.Redirecionar(PaginaCadastro, AcoesPagina.Alterar, "Id", grdConsulta.GetDataRow(grdConsulta.FocusedRowIndex)[KeyField].ToString()));
            }
            else
            {
                Utilitarios.Alerta(txtCodigo, "Selecione na lista o registro que deseja alterar!");
            }
        }

        protected void btnExcluir_Click(object sender, EventArgs e)
        {
            if (grdConsulta.FocusedRowIndex != -1)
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
            if (grdConsulta.FocusedRowIndex != -1)
            {
                GuardaFiltros();

                Response.Redirect(Utilitarios.Redirecionar(PaginaCadastro, AcoesPagina.Visualizar, "Id", grdConsulta.GetDataRow(grdConsulta.FocusedRowIndex)[KeyField].ToString()));
            }
            else
            {
                Utilitarios.Alerta(txtCodigo, "Selecione na lista o registro que deseja visualizar!");
            }
        }
        #endregion

        #region Methods
        private void Consultar()
        {
            try
            {
                ITGCAIXACOLETA itgCaixaColetaBD = new ITGCAIXACOLETA();

                // The connection string comes from the "ConnectionString" configuration entry; if
                // that entry is missing, reading it throws and the catch shows the error without
                // changing DadosPesquisa.
                this.DadosPesquisa = itgCaixaColetaBD.GetItgCaixaColeta(txtCodigo.Text, txtIdEmpresa.Text, txtIdDepartamento.Text, txtIdCaixa.Text, txtDescricao.Text, rbSituacao.SelectedValue, ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString);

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
                grdConsulta.KeyFieldName          = KeyField;
                grdConsulta.DataSource            = this.DadosPesquisa;

                // Change, delete and view need both their permission and at least one row; a null
                // table or 0 rows disables all three.
                grdConsulta.DataBind();
                                                             // Alterar     // Excluir     // Visualizar   
                btnAlterar.Enabled                = PermiteAlterar  && this.DadosPesquisa != null && this.DadosPesquisa.Rows.Count > 0;
                btnExcluir.Enabled                = PermiteExcluir  && this.DadosPesquisa != null && this.DadosPesquisa.Rows.Count > 0;
                btnVisualizar.Enabled             = PermiteVisualizar  && this.DadosPesquisa != null && this.DadosPesquisa.Rows.Count > 0;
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
                DsITGCAIXACOLETA.ITGCAIXACOLETARow itgCaixaColetaRow = (DsITGCAIXACOLETA.ITGCAIXACOLETARow)grdConsulta.GetDataRow(grdConsulta.FocusedRowIndex);

                ITGCAIXACOLETA itgCaixaColetaBD = new ITGCAIXACOLETA();

                // If the database delete throws, the catch alerts and the row stays; otherwise
                // Delete and AcceptChanges drop a queried row from DadosPesquisa, so 3 rows become
                // 2 before Bind.
                itgCaixaColetaBD.Excluir(itgCaixaColetaRow, IdEmpresaLogada.ToString(), IdUsuarioLogado.ToString(), SiglaModulo, Page.Request.UserHostName, Page.Request.Url.ToString());
                
                itgCaixaColetaRow.Delete();
                itgCaixaColetaRow.AcceptChanges();
                
                Bind();
            }
            catch (Exception ex)
            {
                Utilitarios.Alerta(txtDescricao, Utilitarios.MensagemErro(ex));
            }
        }

        // Funções que guardam e recuperam os filtros de pesquisa com que esta página foi chamada, SEMPRE que estes filtros 
        // forem alterados esta rotna também deverá ser alterada. 
        // Obs.: Sempre criar estas funções na página mais utilizada da funcionalidade para servir de modelo para criar as das outras quando necessário.
        private void GuardaFiltros()
        {
            try
            {
                // Six entries whose order RecuperaFiltros relies on: [0] code, [1] company, [2]
                // department, [3] caixa, [4] description, [5] situation.
                this.FiltrosPesquisa = new string[] { txtCodigo.Text, txtIdEmpresa.Text, txtIdDepartamento.Text, txtIdCaixa.Text, txtDescricao.Text, rbSituacao.SelectedValue };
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
                // A null or shorter FiltrosPesquisa, or a situation value missing from
                // rbSituacao's items, throws into the catch and leaves the later controls
                // unchanged.
                txtCodigo.Text                  = FiltrosPesquisa[0];
                txtIdEmpresa.Text               = FiltrosPesquisa[1];
                txtIdDepartamento.Text          = FiltrosPesquisa[2];
                txtIdCaixa.Text                 = FiltrosPesquisa[3];
                txtDescricao.Text               = FiltrosPesquisa[4];
                rbSituacao.SelectedValue        = FiltrosPesquisa[5];
            }
            catch (Exception ex)
            {
                Utilitarios.Alerta(txtDescricao, Utilitarios.MensagemErro(ex));
            }
        }
        #endregion
    }
}
