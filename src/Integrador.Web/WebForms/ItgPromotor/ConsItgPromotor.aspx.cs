using System;

using Utils.Classes;


using System.Collections.Generic;

using Integrador.Classes.ItgPromotor;


using System.Data;

using System.Web.Security;

using System.Web.UI;

using System.Web.UI.HtmlControls;

using System.Web.UI.WebControls;

using System.Web.UI.WebControls.WebParts;


using Integrador.Classes;

using Integrador.Library.MasterPages;

namespace Integrador.WebForms.ItgPromotor
{
    public partial class ConsItgPromotor : ConsultaBase
    {
        #region Constantes Público

        /// <summary>
        /// Form page that the include, alter and view buttons open.
        /// </summary>
        public const string PaginaCadastro = "/WebForms/ItgPromotor/CadItgPromotor.aspx";
        /// <summary>
        /// Key column of the grid. It also supplies the value passed as "Id" to the form page.
        /// </summary>
        public const string KeyField = "IDPROMOTOR";
        #endregion

        #region Eventos Form

        /// <summary>
        /// Evento do carregamento da página web
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            (Page.Master as Consulta).Titulo = "Consultar Promotores";

            // Pressing Enter in either filter box runs the search.
            Utilitarios.AddEnterActionTextBox(txtCodigo, btnPesquisar);
            Utilitarios.AddEnterActionTextBox(txtDescricao, btnPesquisar);

            // The grid is not kept between requests, so on every postback it is bound again from
            // DadosPesquisa, which is kept outside the page. Without this the grid would come back
            // empty.
            if (IsPostBack)
            {
                Bind();
            }
            else
            {
                // Access must be checked first, because it sets the Permite* flags read just below
                // and in Bind.
                Seguranca.ControlaAcesso(Page, (System.Data.DataTable)SessionsRep.GetSession(Page, Sessoes.Menu));

                btnIncluir.Enabled = PermiteIncluir;

                // A List action, or the absence of stored results, starts with an empty table, so
                // a fresh visit shows no previous search.
                if (DadosPesquisa == null || Utilitarios.GetAcao() == AcoesPagina.List)
                {
                    DadosPesquisa = new DsITGPROMOTOR.ITGPROMOTORDataTable();
                }
                else if (Utilitarios.GetAcao() == AcoesPagina.Pesquisar)
                {
                    // Pesquisar means the user came back from the form. The saved filters are
                    // restored first so that Consultar repeats the same search.
                    RecuperaFiltros();
                    Consultar();
                }

                ScriptManager.GetCurrent(Page).SetFocus(txtDescricao);
            }
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);

            // Only on the first load: postbacks (paging) keep the grid where it is, and a new
            // search goes back to the first row itself.
            if (IsPostBack) { return; }
            string codigo = Request.QueryString["Id"];

            // With no Id, the grid goes to the first page and first row. A non-empty Id focuses
            // the row of the record just edited or viewed.
            if (string.IsNullOrEmpty(codigo))
            {

                grdConsulta.PageIndex = 0;
                grdConsulta.FocusedRowIndex = 0;
            }
            else
                Lib.GridViewDX.PosicionaLinha(grdConsulta, codigo);
        }
        
        /// <summary>
        /// Evento do botão click do btnPesquisar
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnPesquisar_Click(object sender, EventArgs e)
        {
            // Runs the search with the values currently in the filter controls, from the first row.
            grdConsulta.PageIndex = grdConsulta.FocusedRowIndex = 0;
            Consultar();
        }

        /// <summary>
        /// Evento do botão click do btnIncluir
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnIncluir_Click(object sender, EventArgs e)
        {
            //Guarda filtros da consulta
            GuardaFiltros();

            //Redireciona para página de Cadastro
            Response.Redirect(Utilitarios.Redirecionar(PaginaCadastro, AcoesPagina.Insert));
        }

        /// <summary>
        /// Evento do botão click do btnAlterar
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnAlterar_Click(object sender, EventArgs e)
        {
            #region Redireciona informando o registro que deseja alterar

            //Guarda filtros da consulta
            if (grdConsulta.FocusedRowIndex != -1)
            {
                // The filters must be stored before redirecting so that returning with Pesquisar
                // rebuilds the same result.
                GuardaFiltros();

                //Redireciona para página de Cadastro
                Response.Redirect(Utilitarios.Redirecionar(PaginaCadastro, AcoesPagina.Update, "Id", grdConsulta.GetDataRow(grdConsulta.FocusedRowIndex)[ConsItgPromotor.KeyField].ToString()));
            }
            else
            {
                // A FocusedRowIndex of -1 means no row is selected.
                Utilitarios.Alerta(txtCodigo, "Selecione na lista o registro que deseja alterar!");
            }

            #endregion
        }

        /// <summary>
        /// Evento do botão click do btnExcluir
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnExcluir_Click(object sender, EventArgs e)
        {
            #region Faz a exclusão do registro na base de dados

            // Deleting needs a focused row, because Excluir reads the row at that index.
            if (grdConsulta.FocusedRowIndex != -1)
            {
                // Delete runs without a redirect, so the filters do not need to be stored.
                Excluir();
            }
            else
            {
                // A FocusedRowIndex of -1 means no row is selected.
                Utilitarios.Alerta(txtCodigo, "Selecione na lista o registro que deseja excluir!");
            }

            #endregion
        }

        /// <summary>
        /// Evento do botão click do btnVisualizar
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnVisualizar_Click(object sender, EventArgs e)
        {
            #region Redireciona informando o registro que deseja visualizar

            // View mode uses the same key column and stored filters as alteration.
            if (grdConsulta.FocusedRowIndex != -1)
            {
                //Guarda filtros da consulta
                GuardaFiltros();

                //Redireciona para página de Cadastro
                Response.Redirect(Utilitarios.Redirecionar(PaginaCadastro, AcoesPagina.View, "Id", grdConsulta.GetDataRow(grdConsulta.FocusedRowIndex)[ConsItgPromotor.KeyField].ToString()));
            }
            else
            {
                // A FocusedRowIndex of -1 means no row is selected.
                Utilitarios.Alerta(txtCodigo, "Selecione na lista o registro que deseja visualizar!");
            }

            #endregion
        }
        #endregion

        #region Métodos Locais

        /// <summary>
        /// Método responsável por chamar a pesquisa
        /// </summary>
        private void Consultar()
        {
            // The results replace DadosPesquisa, which the form page later reads to find the
            // record by its Id.
            try
            {
                //Faz pesquisa
                ITGPROMOTOR itgpromotor = new ITGPROMOTOR();

                // The argument order matches the filter order stored by GuardaFiltros.
                DadosPesquisa = itgpromotor.GetItgPromotor(txtCodigo.Text,
                                                      txtDescricao.Text,
                                                      txtCodIntegracao.Text,
                                                      rbSituacao.SelectedValue);
                //Bind da consulta
                Bind();

            }
            catch (Exception e)
            {
                //Emite mensagem de alerta para o usuario
                Utilitarios.Alerta(txtDescricao, Utilitarios.MensagemErro(e));
            }
        }

        /// <summary>
        /// Método responsável por fazer o bind do dadosource do grid com a consulta
        /// </summary>
        private void Bind()
        {
            // Errors during binding are shown as an alert and do not stop the page.
            try
            {
                // KeyFieldName is set before binding so the grid can locate rows by IDPROMOTOR.
                grdConsulta.KeyFieldName = ConsItgPromotor.KeyField;

                grdConsulta.DataSource = DadosPesquisa;
                grdConsulta.DataBind();

                // Alter, delete and view stay disabled while the result is empty, even for users
                // who have permission.
                btnAlterar.Enabled = PermiteAlterar && DadosPesquisa != null && DadosPesquisa.Rows.Count > 0;
                btnExcluir.Enabled = PermiteExcluir && DadosPesquisa != null && DadosPesquisa.Rows.Count > 0;
                btnVisualizar.Enabled = PermiteVisualizar && DadosPesquisa != null && DadosPesquisa.Rows.Count > 0;
            }
            catch (Exception e)
            {
                //Emite mensagem de alerta para o usuario
                Utilitarios.Alerta(txtCodigo, Utilitarios.MensagemErro(e));
            }

        }

        /// <summary>
        /// Método responsável por excluir o registro selecionado
        /// </summary>
        private void Excluir()
        {
            // The grid row is the typed row from DadosPesquisa, so removing it below also removes
            // it from the stored results.
            try
            {
                //Busca o registro na base de dados e marca para excluir
                DsITGPROMOTOR.ITGPROMOTORRow linha = (DsITGPROMOTOR.ITGPROMOTORRow)grdConsulta.GetDataRow(grdConsulta.FocusedRowIndex);

                //Exclui o registro
                ITGPROMOTOR itgpromotor = new ITGPROMOTOR();
                // The database delete happens first. If it throws, the local row is kept and the
                // alert is shown.
                itgpromotor.Excluir(linha, this.IdEmpresaLogada.ToString(),
                           this.IdUsuarioLogado.ToString(),
                           this.SiglaModulo, Page.Request.UserHostName,
                           Page.Request.Url.ToString());

                //Marca registro como excluido
                linha.Delete();

                //Salva Alterações
                linha.AcceptChanges();

                //Atualiza grid
                Bind();

            }
            catch (Exception e)
            {
                //Emite mensagem de alerta para o usuario
                Utilitarios.Alerta(txtDescricao, Utilitarios.MensagemErro(e));
            }
        }

        /// <summary>
        /// Método responsável por guardar os filtros da consulta
        /// </summary>
        private void GuardaFiltros()
        {
            // The array order (code, description, integration code, status) must match
            // RecuperaFiltros.
            try
            {
                FiltrosPesquisa = new string[]{
                                    txtCodigo.Text,
                                    txtDescricao.Text,
                                    txtCodIntegracao.Text,
                                    rbSituacao.SelectedValue};
            }
            catch (Exception e)
            {
                //Emite mensagem de alerta para o usuario
                Utilitarios.Alerta(txtDescricao, Utilitarios.MensagemErro(e));
            }
        }

        /// <summary>
        /// Método responsável por recuperar os filtros da consulta
        /// </summary>
        private void RecuperaFiltros()
        {
            // If FiltrosPesquisa is missing or shorter than four items, an alert is shown and the
            // search runs with whatever was already restored.
            try
            {
                txtCodigo.Text = FiltrosPesquisa[0];
                txtDescricao.Text = FiltrosPesquisa[1];
                txtCodIntegracao.Text = FiltrosPesquisa[2];
                rbSituacao.SelectedValue = FiltrosPesquisa[3];
            }
            catch (Exception e)
            {
                //Emite mensagem de alerta para o usuario
                Utilitarios.Alerta(txtDescricao, Utilitarios.MensagemErro(e));
            }
        }
        #endregion
    }
}
