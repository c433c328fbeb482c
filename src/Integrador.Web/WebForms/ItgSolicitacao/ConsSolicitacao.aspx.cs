/*
 * Lists integration requests in a DevExpress grid, filtered by code, layout, date range and
 * status, and lets the user cancel a request or open a detail popup for one. Each search saves the
 * filter values with GuardaFiltros and the result table in DadosPesquisa, and Bind rebinds the
 * grid from that table on every postback so the button handlers can read the focused row. The send
 * page redirects here with a Visualizar action and an Id. That makes the first load search for
 * that code at once, and OnPreRender focuses its row.
 */
using DevExpress.Web;
using DevExpress.XtraReports.UI;
using Integrador.Classes;
using Integrador.Classes.ItgProcessamento;
using Integrador.Classes.ItgSolicitacao;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.OracleClient;
using System.Web.UI;
using System.Web.UI.WebControls;
using Utils.Classes;

namespace Integrador.WebForms.ItgSolicitacao
{
    public partial class ConsSolicitacao : ConsultaBase
    {
        #region Constantes
        /// <summary>
        /// Key column of the grid rows: Bind sets it as the grid key, and OnPreRender reads it to
        /// keep the focused row.
        /// </summary>
        public const string KeyField = "IDSOLICITACAO";
        #endregion

        #region Manipuladores de Eventos

        protected void Page_Load(object sender, EventArgs e)
        {
            ((Integrador.Library.MasterPages.Consulta)Master).Titulo = "Consulta de Solicitações";
            Utilitarios.AddEnterActionTextBox(txtCodigo, btnPesquisar);
            Utilitarios.AddEnterActionTextBox(txtDataInicial, btnPesquisar);
            Utilitarios.AddEnterActionTextBox(txtDataFinal, btnPesquisar);

            // On postbacks the grid is rebound from the stored table before the events run, so
            // GetDataRow in the click handlers and in OnPreRender finds the rows of the last
            // search.
            if (IsPostBack)
            {
                Bind();
            }
            else
            {
                CarregaLayout();

                Seguranca.ControlaAcesso(this.Page, (DataTable)SessionsRep.GetSession(this.Page, Sessoes.Menu));

                // The stored table is replaced by an empty one when none exists or when the page
                // is opened as a fresh search, so results from an earlier visit are not shown.
                if (DadosPesquisa == null || Utilitarios.GetAcao() == AcoesPagina.Consultar)
                {
                    DadosPesquisa = new DsITGSOLICITACAO.ITGSOLICITACAODataTable();
                }

                // A Visualizar action comes from the send page after saving. The new request's Id
                // fills the code filter, the filters are saved so Atualizar can repeat them, and
                // the search runs at once.
                if (Utilitarios.GetAcao() == AcoesPagina.Visualizar)
                {
                    if (Request.QueryString["Id"] != null)
                        txtCodigo.Text = Request.QueryString["Id"];

                    GuardaFiltros();

                    Consultar();
                }
                ScriptManager.GetCurrent(Page).SetFocus(ddlLayout);
            }
        }

        /// <summary>
        /// Fills the layout filter with every layout domain item, turning underscores into spaces
        /// and upper-casing the text, so "a_b" shows as "A B". Errors are rethrown with only their
        /// message.
        /// </summary>
        private void CarregaLayout()
        {
            try
            {
                ListItem[] dominio = DominioIT.GetDominio(DominioIT.Dominios.DomTipoLayoutSolicitacao);

                foreach (ListItem item in dominio)
                {
                    item.Text = item.Text.Replace("_", " ").ToUpper();
                }

                ddlLayout.Items.AddRange(dominio);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Runs after the event handlers, so focus reflects the latest bind. The focused row's key,
        /// or else the Id from the query string, is passed to PosicionaLinha; with neither, the
        /// grid returns to its first page and row.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);

            string text;

            if (grdConsulta.FocusedRowIndex != -1)
            {
                text = grdConsulta.GetDataRow(grdConsulta.FocusedRowIndex)[KeyField].ToString();
            }
            else
            {
                text = Request.QueryString["Id"];
            }

            if (String.IsNullOrEmpty(text) == true)
            {
                grdConsulta.PageIndex = 0;
                grdConsulta.FocusedRowIndex = 0;
            }
            else
            {
                Lib.GridViewDX.PosicionaLinha(grdConsulta, text);
            }
        }

        protected void btnPesquisar_Click(object sender, EventArgs e)
        {
            GuardaFiltros();
            Consultar();
        }

        protected void btnAtualizar_Click(object sender, EventArgs e)
        {
            RecuperaFiltros();
            Consultar();
        }

        protected void btnCancelar_Click(object sender, EventArgs e)
        {
            if (grdConsulta.FocusedRowIndex != -1)
            {
                // Only rows whose SITUACAO is "1" or "2" can be cancelled; any other value,
                // including the 0 that Cancelar writes, gets the alert instead.
                if (grdConsulta.GetDataRow(grdConsulta.FocusedRowIndex)["SITUACAO"].ToString() == "1" ||
                    grdConsulta.GetDataRow(grdConsulta.FocusedRowIndex)["SITUACAO"].ToString() == "2")
                {
                    Cancelar((DsITGSOLICITACAO.ITGSOLICITACAORow)grdConsulta.GetDataRow(grdConsulta.FocusedRowIndex));
                }
                else
                {
                    Utilitarios.Alerta(txtCodigo, "A solicitação deve estar com a situação ENVIADA ou PROCESSANDO para ser cancelada!");
                }
            }
            else
                Utilitarios.Alerta(txtCodigo, "Selecione a solicitação que deseja cancelar!");
        }

        protected void btnDetalhe_Click(object sender, EventArgs e)
        {
            if (grdConsulta.FocusedRowIndex != -1)
            {
                // Details open only for SITUACAO values other than 1, 2 and 0, so a row in a
                // cancellable state, or one already cancelled to 0, is refused. Filters are saved
                // first so a later Atualizar repeats this search.
                if (grdConsulta.GetDataRow(grdConsulta.FocusedRowIndex)["SITUACAO"].ToString() != "1" &&
                    grdConsulta.GetDataRow(grdConsulta.FocusedRowIndex)["SITUACAO"].ToString() != "2" &&
                    grdConsulta.GetDataRow(grdConsulta.FocusedRowIndex)["SITUACAO"].ToString() != "0")
                {
                    GuardaFiltros();
                    VisualizarDetalhes((DsITGSOLICITACAO.ITGSOLICITACAORow)grdConsulta.GetDataRow(grdConsulta.FocusedRowIndex));
                }
                else
                {
                    Utilitarios.Alerta(txtCodigo, "A solicitação deve estar com a situação igual a PRONTA ou ERRO!");
                }
            }
            else
                Utilitarios.Alerta(txtCodigo, "Selecione na lista o registro que deseja visualizar!");
        }

        protected void grdConsulta_CustomColumnDisplayText(object sender, ASPxGridViewColumnDisplayTextEventArgs e)
        {
            if (e.Column.FieldName == "IDLAYOUT")
            {
                // Shows the layout name instead of the numeric IDLAYOUT. The domain is loaded
                // again for each cell and compared as text; with no match the raw value stays.
                ListItem[] dominio = DominioIT.GetDominio(DominioIT.Dominios.DomTipoLayoutSolicitacao);

                foreach (ListItem item in dominio)
                {
                    if (item.Value.ToString() == e.Value.ToString())
                    {
                        e.DisplayText = item.Text.Replace('_', ' ').ToUpper();
                    }
                }
            }
        }
        #endregion

        #region Métodos
        /// <summary>
        /// Atualiza (pesquisa) a consulta
        /// </summary>
        private void Consultar()
        {
            // Queries with the current field values, not the saved filters, then replaces
            // DadosPesquisa and rebinds. A failing query leaves the previous table in place and
            // shows an alert.
            try
            {
                ITGSOLICITACAO solicitacao = new ITGSOLICITACAO();
                DadosPesquisa = solicitacao.GetItgSolicitacao(txtCodigo.Text, ddlLayout.SelectedValue, txtDataInicial.Text, txtDataFinal.Text, rbSituacao.SelectedValue);
                Bind();
            }
            catch (Exception ex)
            {
                Utilitarios.Alerta(txtDataFinal, Utilitarios.MensagemErro(ex));
            }
        }

        /// <summary>
        /// Alimenta o grid de consulta com o datatable que foi consultado
        /// </summary>
        private void Bind()
        {
            try
            {
                grdConsulta.KeyFieldName = KeyField;
                grdConsulta.DataSource = DadosPesquisa;
                grdConsulta.DataBind();

                // Buttons are enabled only when the last search returned rows; Cancelar and
                // Detalhe also need the edit or view permission from the base page.
                btnAtualizar.Enabled = this.DadosPesquisa != null && this.DadosPesquisa.Rows.Count > 0;
                btnCancelar.Enabled = base.PermiteAlterar && this.DadosPesquisa != null && this.DadosPesquisa.Rows.Count > 0;
                btnDetalhe.Enabled = base.PermiteVisualizar && DadosPesquisa != null && DadosPesquisa.Rows.Count > 0;
            }
            catch (Exception ex)
            {
                Utilitarios.Alerta(txtCodigo, Utilitarios.MensagemErro(ex));
            }
        }

        /// <summary>
        /// Guarada os filtros informados na tela
        /// </summary>
        private void GuardaFiltros()
        {
            try
            {
                // The array order (code, layout, start, end, status) must match the indexes read
                // back in RecuperaFiltros.
                this.FiltrosPesquisa = new string[] { txtCodigo.Text, ddlLayout.SelectedValue, txtDataInicial.Text, txtDataFinal.Text, rbSituacao.SelectedValue };
            }
            catch (Exception ex)
            {
                Utilitarios.Alerta(txtDataFinal, Utilitarios.MensagemErro(ex));
            }
        }

        /// <summary>
        /// Alimenta os filtros de acordo com a ultima consulta feita atraves do guarda filtros
        /// </summary>
        private void RecuperaFiltros()
        {
            try
            {
                // If no filters were saved yet, reading them throws, and the catch shows the error
                // as an alert instead of restoring.
                txtCodigo.Text = this.FiltrosPesquisa[0];
                ddlLayout.SelectedValue = this.FiltrosPesquisa[1];
                txtDataInicial.Text = this.FiltrosPesquisa[2];
                txtDataFinal.Text = this.FiltrosPesquisa[3];
                rbSituacao.SelectedValue = this.FiltrosPesquisa[4];
            }
            catch (Exception ex)
            {
                Utilitarios.Alerta(txtDataFinal, Utilitarios.MensagemErro(ex));
            }
        }

        private void VisualizarDetalhes(DsITGSOLICITACAO.ITGSOLICITACAORow drSelecionada)
        {
            try
            {
                // Each handled layout opens its own detail page, with the request Id, in the same
                // 550 by 800 modal popup. A layout other than 1, 3, 4 or 5 opens nothing and shows
                // no message.
                if (drSelecionada.IDLAYOUT == 1)
                {
                    Lib.PopUpModalDX.CriarPopupModal(this.popUp, 550, 800, true, true, PopupVerticalAlign.WindowCenter, "Detalhe",
                     Utilitarios.Redirecionar("/WebForms/PopUp/PopUpDetalheSolicitacao.aspx", AcoesPagina.Visualizar, "Id", drSelecionada.IDSOLICITACAO.ToString()));
                }
                else if (drSelecionada.IDLAYOUT == 3)
                {
                    Lib.PopUpModalDX.CriarPopupModal(this.popUp, 550, 800, true, true, PopupVerticalAlign.WindowCenter, "Detalhe",
                    Utilitarios.Redirecionar("/WebForms/PopUp/PopUpDetalheSolicitacaoDet3.aspx", AcoesPagina.Visualizar, "Id", drSelecionada.IDSOLICITACAO.ToString()));
                }
                else if (drSelecionada.IDLAYOUT == 4)
                {
                    Lib.PopUpModalDX.CriarPopupModal(this.popUp, 550, 800, true, true, PopupVerticalAlign.WindowCenter, "Detalhe",
                    Utilitarios.Redirecionar("/WebForms/PopUp/PopUpDetalheSolicitacaoDet4.aspx", AcoesPagina.Visualizar, "Id", drSelecionada.IDSOLICITACAO.ToString()));
                }
                else if (drSelecionada.IDLAYOUT == 5)
                {
                    Lib.PopUpModalDX.CriarPopupModal(this.popUp, 550, 800, true, true, PopupVerticalAlign.WindowCenter, "Detalhe",
                    Utilitarios.Redirecionar("/WebForms/PopUp/PopUpDetalheSolicitacaoDet5.aspx", AcoesPagina.Visualizar, "Id", drSelecionada.IDSOLICITACAO.ToString()));
                }
            }
            catch (Exception ex)
            {
                Utilitarios.Alerta(txtDataFinal, Utilitarios.MensagemErro(ex));
            }
        }


        private void Cancelar(DsITGSOLICITACAO.ITGSOLICITACAORow drSelecionada)
        {
            try
            {
                // Cancelling is one Oracle transaction: the request row is set to SITUACAO 0 with
                // the current time and saved, then its processing row is deleted. Both are
                // committed or rolled back together.
                using (OracleConnection con = new OracleConnection(ConfigurationManager.ConnectionStrings["ConnectionStringOracleProvider"].ConnectionString))
                {
                    OracleTransaction transacao = null;
                    try
                    {
                        con.Open();
                        transacao = con.BeginTransaction();

                        ITGSOLICITACAO ItgSolicitacao = new ITGSOLICITACAO();
                        drSelecionada.BeginEdit();
                        drSelecionada.SITUACAO = 0;
                        drSelecionada.DATASITUACAO = DateTime.Now;

                        ItgSolicitacao.Gravar(drSelecionada, AcoesPagina.Alterar, con, transacao);

                        ITGPROCESSAMENTO ItgProcessamento = new ITGPROCESSAMENTO();
                        // The processing row is looked up by request Id through the
                        // ConnectionString setting, not through con and the transaction.
                        DsITGPROCESSAMENTO.ITGPROCESSAMENTORow drProcess = ItgProcessamento.GetItgProcessamentoFindByIdSolicitacao(drSelecionada.IDSOLICITACAO.ToString(), ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString);

                        ItgProcessamento.Gravar(drProcess, AcoesPagina.Excluir, con, transacao);
                        transacao.Commit();
                        // The grid is refreshed only after the commit, so it shows the new status.
                        Consultar();
                    }
                    catch (Exception ex)
                    {
                        // Any failure rolls back if the transaction was started, and is rethrown
                        // with its message for the outer catch to show as an alert.
                        if (transacao != null)
                            transacao.Rollback();
                        throw new Exception(ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                Utilitarios.Alerta(txtDataFinal, Utilitarios.MensagemErro(ex));
            }
        }


        #endregion

        protected void grdConsulta_HtmlDataCellPrepared(object sender, ASPxGridViewTableDataCellEventArgs e)
        {
            if (e.DataColumn.FieldName == "DESCSITUACAO")
            {
                // Colors the status cell text: ERRO in tomato, PRONTA in pale green, any other
                // value unchanged.
                if (e.CellValue.ToString() == "ERRO")
                    e.Cell.ForeColor = System.Drawing.Color.Tomato;
                else if (e.CellValue.ToString() == "PRONTA")
                    e.Cell.ForeColor = System.Drawing.Color.PaleGreen;
            }
        }

        protected void grdConsulta_CommandButtonInitialize(object sender, ASPxGridViewCommandButtonEventArgs e)
        {

        }

    }
}
