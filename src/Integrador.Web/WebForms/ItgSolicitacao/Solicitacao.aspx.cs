/*
 * Sends a new integration request: the user picks a layout, dates and, for one layout, a
 * collection box. Salvar inserts the request with SITUACAO 1 and its processing row in one Oracle
 * transaction. The chosen layout decides which fields ddlTipoLayout_TextChanged shows and which
 * fields Page_Load marks required on each postback, so validation follows what is visible. After a
 * save the new Id is kept in ViewState, and the user is redirected to the search page with a
 * Visualizar action so that request is searched and focused.
 */
using DevExpress.Web;
using Integrador.Classes;
using Integrador.Classes.ItgCaixaColeta;
using Integrador.Classes.ItgProcessamento;
using Integrador.Classes.ItgSolicitacao;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.OracleClient;
using System.Web.UI.WebControls;
using Utils.Classes;
using System.Web;

namespace Integrador.WebForms.ItgSolicitacao
{
    public partial class Solicitacao : ConsultaBase
    {
        #region Constantes

        /// <summary>
        /// Target of the redirect after saving; the Visualizar action and Id passed along make that
        /// page search for the new request.
        /// </summary>
        public const string PaginaConsulta = "/WebForms/ItgSolicitacao/ConsSolicitacao.aspx";

        #endregion

        #region Properties
        /// <summary>
        /// Set in Salvar from the insert result, then used to link the processing row and to build
        /// the redirect.
        /// </summary>
        private int codigo
        {
            get { return (int)Utilitarios.GetViewState(ViewState, "codigo", false); }
            set { Utilitarios.AddViewState(ViewState, "codigo", value); }
        }
        #endregion

        #region Manipuladores de Eventos

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                ((Integrador.Library.MasterPages.Cadastro)Master).Titulo = "Enviar Solicitações";

                Seguranca.ControlaAcesso(this.Page, (DataTable)SessionsRep.GetSession(this.Page, Sessoes.Menu));

                // Loads both dropdowns and clears the dates, only on the first load.
                PreparaSolicitacao();
            }
            else
            {
                // Required flags are recomputed on every postback from the selected layout,
                // matching the visibility rules in ddlTipoLayout_TextChanged. Layouts 3 and 4 need
                // no dates, 5 needs only the start date, and 2 also needs a collection box.
                txtDataIni.Required = ddlTipoLayout.SelectedValue != "3" && ddlTipoLayout.SelectedValue != "4";
                txtDataFim.Required = ddlTipoLayout.SelectedValue != "3" && ddlTipoLayout.SelectedValue != "4" && ddlTipoLayout.SelectedValue != "5";
                ddlCaixaColeta.Required = ddlTipoLayout.SelectedValue == "2" ;
            }
        }

        protected void btnEnviar_Click(object sender, EventArgs e)
        {
            Salvar();
        }
        #endregion


        #region Métodos
        /// <summary>
        /// Prepara o ambiente para uma solicitacao de ( inserção )
        /// </summary>
        private void PreparaSolicitacao()
        {
            try
            {
                CarregaLayout();
                CarregarCaixaColeta();
                txtDataIni.Text = string.Empty;
                txtDataFim.Text = string.Empty;

                // The send button stays disabled without insert permission.
                btnEnviar.Enabled = PermiteIncluir;
            }
            catch (Exception ex)
            {
                Utilitarios.Alerta(txtDataFim, Utilitarios.MensagemErro(ex));
            }
        }

        private void CarregarCaixaColeta()
        {
            try
            {
                DsITGCAIXACOLETA.ITGCAIXACOLETADataTable dataTable = new DsITGCAIXACOLETA.ITGCAIXACOLETADataTable();
                ITGCAIXACOLETA ItgCaixaColeta = new ITGCAIXACOLETA();
                // Only the sixth filter is set, to "1"; all the others are null.
                dataTable = ItgCaixaColeta.GetItgCaixaColeta(null,null,null,null, null,"1",ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString);

                ddlCaixaColeta.Items.AddRange(Utilitarios.MontaListaDropDown(dataTable, "IDCAIXACOL", "DESCRICAO"));
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Carrega os dominios do tipo de layout liberados na DOMINIOIT
        /// </summary>
        private void CarregaLayout()
        {
            try
            {
                // Uses the _Liberado layout domain, while the search page lists the full domain,
                // with the same underscore-to-space and upper-case text.
                ListItem[] dominio = DominioIT.GetDominio(DominioIT.Dominios.DomTipoLayoutSolicitacao_Liberado);

                foreach (ListItem item in dominio)
                {
                    item.Text = item.Text.Replace("_", " ").ToUpper();
                }

                ddlTipoLayout.Items.AddRange(dominio);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Salva a solicitação e o seu processamento no banco de dados
        /// </summary>
        private void Salvar()
        {
            try
            {
                // Saving goes ahead only when ValidaPreenchimento returns an empty message;
                // otherwise that message is shown as an alert.
                string msgErro = Utilitarios.ValidaPreenchimento(this.Page);

                if (msgErro == string.Empty)
                {
                    using (OracleConnection con = new OracleConnection(ConfigurationManager.ConnectionStrings["ConnectionStringOracleProvider"].ConnectionString))
                    {
                        OracleTransaction transacao = null;
                        try
                        {
                            con.Open();
                            transacao = con.BeginTransaction();

                            DsITGSOLICITACAO.ITGSOLICITACAORow ItgSolicitacaoRow = new DsITGSOLICITACAO.ITGSOLICITACAODataTable().NewITGSOLICITACAORow();
                            ItgSolicitacaoRow.IDSOLICITACAO = 0;
                            ItgSolicitacaoRow.IDLAYOUT = decimal.Parse(ddlTipoLayout.SelectedValue);
                            // Empty dates fall back to today. For layout 5 with a start date and
                            // no end date, DATAFINAL becomes today; for layouts 3 and 4, both
                            // dates become today.
                            ItgSolicitacaoRow.DATAINICIAL = txtDataIni.Text != string.Empty ? DateTime.Parse(txtDataIni.Text) : DateTime.Today;
                            ItgSolicitacaoRow.DATAFINAL = txtDataFim.Text != string.Empty ? DateTime.Parse(txtDataFim.Text) : DateTime.Today;
                            ItgSolicitacaoRow.IDUSUARIO = IdUsuarioLogado;
                            ItgSolicitacaoRow.DATAREGISTRO = DateTime.Now;
                            // IDSOLICITACAO 0 is passed on insert and the real Id comes back from
                            // Gravar. SITUACAO 1 is one of the values the search page accepts for
                            // cancelling.
                            ItgSolicitacaoRow.SITUACAO = 1;

                            //Gera Parametro para Exportacao Collector Transnet
                            if (ddlTipoLayout.SelectedValue == DominioIT.DomTipoLayoutSolicitacao.Exportacao_Collector_Transnet.GetHashCode().ToString())
                            {
                                 DsITGCAIXACOLETA.ITGCAIXACOLETADataTable caixaColeta = new DsITGCAIXACOLETA.ITGCAIXACOLETADataTable();
                                 ITGCAIXACOLETA ItgCaixaColeta = new ITGCAIXACOLETA();
                                 caixaColeta = ItgCaixaColeta.GetItgCaixaColeta(ddlCaixaColeta.SelectedValue, null, null, null, null, null, ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString);
                                 // Builds the parameter from the first row found for the selected
                                 // box, as "@IDCAIXACOLETA=…;@IDEMPRESA=…;@IDDEPARTAMENTO=…". If
                                 // no row is found, the indexing throws and the save rolls back.
                                 ItgSolicitacaoRow.PARAMETRO = "@IDCAIXACOLETA=" + caixaColeta[0].IDCAIXA.ToString() + ";@IDEMPRESA=" + caixaColeta[0].IDEMPRESA.ToString() + ";@IDDEPARTAMENTO=" + caixaColeta[0].IDDEPARTAMENTO.ToString() ;
                            }
                            
                            ITGSOLICITACAO ItgSolicitacao = new ITGSOLICITACAO();
                            // The insert result is parsed as the new Id so the processing row can
                            // reference it inside the same transaction.
                            codigo = int.Parse(ItgSolicitacao.Gravar(ItgSolicitacaoRow, AcoesPagina.Incluir, con, transacao));

                            DsITGPROCESSAMENTO.ITGPROCESSAMENTORow ItgProcessamentoRow = new DsITGPROCESSAMENTO.ITGPROCESSAMENTODataTable().NewITGPROCESSAMENTORow();
                            ItgProcessamentoRow.IDPROCESSAMENTO = 0;
                            ItgProcessamentoRow.IDSOLICITACAO = codigo;

                            ITGPROCESSAMENTO ItgProcessamento = new ITGPROCESSAMENTO();
                            ItgProcessamento.Gravar(ItgProcessamentoRow, AcoesPagina.Incluir, con, transacao);

                            transacao.Commit();
                        }
                        catch (Exception ex)
                        {
                            // On failure the insert is rolled back, the error is shown, and the
                            // method returns so no redirect happens.
                            if (transacao != null)
                                transacao.Rollback();
                            Utilitarios.Alerta(txtDataFim, Utilitarios.MensagemErro(ex));
                            return;
                        }
                    }

                    // Reached only after the commit, once the connection has been disposed.
                    Response.Redirect(Utilitarios.Redirecionar(PaginaConsulta, AcoesPagina.Visualizar, "Id", codigo));
                }
                else
                {
                    Utilitarios.Alerta(txtDataFim, msgErro);
                }
            }
            catch (Exception ex)
            {
                Utilitarios.Alerta(txtDataFim, Utilitarios.MensagemErro(ex));
            }
        }
        #endregion

        protected void ddlTipoLayout_TextChanged(object sender, EventArgs e)
        {
            // Only layout 2 shows the collection box. Layouts 3 and 4 hide both dates and their
            // labels, and 5 hides only the end date, mirroring the Required rules in Page_Load.
            lblCaixaColeta.Visible = ddlTipoLayout.SelectedValue == "2" ? true : false;
            ddlCaixaColeta.Visible = ddlTipoLayout.SelectedValue == "2" ? true : false;

            lbPeriodo.Visible = ddlTipoLayout.SelectedValue != "3" && ddlTipoLayout.SelectedValue != "4" ? true : false;
            lbPeriodo2.Visible = ddlTipoLayout.SelectedValue != "3" && ddlTipoLayout.SelectedValue != "4" && ddlTipoLayout.SelectedValue != "5" ? true : false;
            txtDataIni.Visible = ddlTipoLayout.SelectedValue != "3" && ddlTipoLayout.SelectedValue != "4" ? true : false;
            txtDataFim.Visible = ddlTipoLayout.SelectedValue != "3" && ddlTipoLayout.SelectedValue != "4" && ddlTipoLayout.SelectedValue != "5" ? true : false;
        }
    }
}
