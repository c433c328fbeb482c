/*
 * Implements a search page for POS boletos. On the first request it applies access control, fills
 * the local, operator and promoter dropdowns and defaults the launch start date to today. It then
 * either starts with an empty result or, when the page action is Consulta, restores the saved
 * filters and searches again. Results live in base.DadosPesquisa, and Bind reloads the grid from
 * it on every postback and enables the action buttons. Include, view and edit save the filters and
 * redirect to the register page, cancel moves SITUACAO from 1 to 0, and print re-runs the search
 * and hands the filters and data to a report popup through session.
 */
using System;
using Lib;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Utils.Classes;
using Utils.Controls;
using Integrador.Classes.ItgBoletoPos;
using Integrador.Classes.ItgOperador;
using DevExpress.Web;
using DevExpress.XtraReports.Web.WebDocumentViewer;
using DevExpress.XtraPrinting;
using Integrador.Classes.ItgLocalConf;
using Integrador.Classes.ItgPromotor;
using Integrador.Library.MasterPages;

namespace Integrador.WebForms.ItgBoletoPos
{
    public partial class ConsItgBoletoPos : ConsultaBase
    {
        /// <summary>
        /// Target of the include, view and edit redirects. View and edit also pass the focused
        /// row's KeyField value as "Id".
        /// </summary>
        public const string PaginaCadastro = "/WebForms/ItgBoletoPos/CadItgBoletoPosCodBarra.aspx";
        /// <summary>
        /// Used both as the grid's KeyFieldName and as the column read from the focused row to
        /// build the "Id" redirect parameter.
        /// </summary>
        public const string KeyField = "IDBOLETO";

        protected void Page_Load(Object sender, EventArgs e)
        {
            ((Consulta)this.Master).Titulo = "Consultar Boletos";
            Utilitarios.AddEnterActionTextBox(txtNossoNum, btnPesquisar);
            Utilitarios.AddEnterActionTextBox(txtNumDoc, btnPesquisar);
          

            Utilitarios.AddEnterActionTextBox(txtDataLancIni, btnPesquisar);
            Utilitarios.AddEnterActionTextBox(txtDataLancFim, btnPesquisar);


            if (this.IsPostBack)
            {
                // Postbacks do not search again. They rebind the stored DadosPesquisa so that
                // paging, focus and GetDataRow in the button handlers work on the same rows that
                // were shown.
                this.Bind();
            }
            else
            {
                // Runs only on the first request, using the menu table held in session.
                Seguranca.ControlaAcesso(this.Page, (DataTable)Classes.SessionsRep.GetSession(this.Page, Classes.Sessoes.Menu));


                // Bind never changes btnIncluir, so this permission check is the only thing that
                // enables it. btnIncluir_Click adds the operator-link check on top of it.
                btnIncluir.Enabled = base.PermiteIncluir;

                //Carrega os dropdown                 
                CarregaLocalConf(null);
                // May disable ddlIdOperador and preselect the user's operator, and
                // btnIncluir_Click relies on that disabled state. The Carrega methods rethrow, and
                // Page_Load has no catch, so a load failure escapes the page.
                CarregaOperador(null);
                CarregaPromotor(null);


                // sempre inicializa a data como sendo a data atual no campo data.
                txtDataLancIni.Text = DateTime.Today.ToString("dd/MM/yyyy");


                // The empty typed table keeps DadosPesquisa non-null, so Bind on later postbacks
                // has a valid source. In the Consulta branch, RecuperaFiltros runs after the date
                // default, so a saved launch start date overwrites today's date. The dropdowns are
                // already filled by then, which setting SelectedValue needs.
                if (base.DadosPesquisa == null || Utilitarios.GetAcao() == AcoesPagina.Nenhuma)
                {
                    base.DadosPesquisa = new Integrador.Classes.ItgBoletoPos.DsITGBOLETOPOS.ITGBOLETOPOSDataTable();
                }
                else if (Utilitarios.GetAcao() == AcoesPagina.Consulta)
                {
                    RecuperaFiltros();
                    Consultar();
                }

                ScriptManager.GetCurrent(this.Page).SetFocus(ddlIdOperador);
                
              
            }
        }

        protected override void OnPreRender(EventArgs e)
        {
            {
                base.OnPreRender(e);

                string id;
                id = Request.QueryString["Id"];

                // On the first request the grid goes to the first page and row, or with an Id in the
                // query string to that row; paging postbacks keep the chosen page.
                if (string.IsNullOrEmpty(id))
                {
                    // Posiciona a grid no inicio sempre que o evento nao eh PageIndexChanging                 
                    if (!this.IsPostBack)
                    {
                        grdConsulta.PageIndex = 0;
                        grdConsulta.FocusedRowIndex = 0;
                    }
                }
                else if (!this.IsPostBack)
                {
                    // Posiciona a linha atual selecionada na tela de cadastro (edicao ou visualizacao)
                    GridViewDX.PosicionaLinha(grdConsulta, id);
                }
            }
        }

        /// <summary>
        /// Page and focused row go back to zero before the new search, so neither carries over from
        /// the previous result, which may have had more rows.
        /// </summary>
        protected void btnPesquisar_Click(object sender, System.EventArgs e)
        {
            grdConsulta.PageIndex = 0;
            grdConsulta.FocusedRowIndex = 0;
            Consultar();
        }

        protected void btnIncluir_Click(object sender, System.EventArgs e)
        {

            // ddlIdOperador is disabled only when CarregaOperador found an operator row for the
            // logged user. Without that link, inclusion is refused with an alert.
            if (ddlIdOperador.Enabled == false)
            {
                GuardaFiltros();
                Response.Redirect(Utilitarios.Redirecionar(PaginaCadastro, AcoesPagina.Novo));
            }
            else
            {
                Utilitarios.Alerta(txtNossoNum, "Usuário Logado não tem vínculo a nenhum Operador de conferência cadastrado!");
            }
           
        }

        protected void btnExcluir_Click(object sender, System.EventArgs e)
        {
            // FocusedRowIndex is -1 when no row is focused. This button does not delete anything;
            // Cancelar only changes the situation of the row.
            if (grdConsulta.FocusedRowIndex != -1)
            {
                // Cancela o registro selecionado na pesquisa
                Cancelar();
            }
            else
            {
                Utilitarios.Alerta(txtNossoNum, "Selecione na lista o registro que deseja excluir!");
            }
        }

        protected void btnVisualizar_Click(object sender, System.EventArgs e)
        {
            if (grdConsulta.FocusedRowIndex != -1)
            {
                GuardaFiltros();
                // The filters are saved before redirecting so they can be restored when the page
                // is opened again with the Consulta action. The "Id" value is the focused row's
                // IDBOLETO.
                Response.Redirect(Utilitarios.Redirecionar(PaginaCadastro, AcoesPagina.Visualização, "Id", grdConsulta.GetDataRow(grdConsulta.FocusedRowIndex)[KeyField].ToString()));
            }
            else
            {
                Utilitarios.Alerta(txtNossoNum, "Selecione na lista o registro que deseja visualizar!");
            }
        }

        protected void btnAlterar_Click(object sender, System.EventArgs e)
        {
            if (grdConsulta.FocusedRowIndex != -1)
            {
                DataRow drSelecionada = grdConsulta.GetDataRow(grdConsulta.FocusedRowIndex);

                // SITUACAO is compared as the string "1" here, while Cancelar compares the typed
                // value with the integer 1. Any other situation blocks editing.
                if (drSelecionada["SITUACAO"].ToString() == "1")
                {
                    GuardaFiltros();
                    Response.Redirect(Utilitarios.Redirecionar(PaginaCadastro, AcoesPagina.Edição, "Id", grdConsulta.GetDataRow(grdConsulta.FocusedRowIndex)[KeyField].ToString()));
                }
                else
                {
                    Utilitarios.Alerta(txtNossoNum, "Somente registro com a situação Lançado pode ser alterado!");
                }
            }
            else
            {
                Utilitarios.Alerta(txtNossoNum, "Selecione na lista o registro que deseja alterar!");
            }
        }


        protected void btnImprimir_Click(object sender, System.EventArgs e)
        {
            // Imprimir runs the search again itself, so the report reflects the current filter
            // fields rather than only the last search.
            Imprimir();
        }

        //Metodos de uso local da classe        

        private void Consultar()
        {
            try
            {
                Integrador.Classes.ItgBoletoPos.ITGBOLETOPOS cls = new Integrador.Classes.ItgBoletoPos.ITGBOLETOPOS();

                // Passes every filter as typed. Empty text boxes and empty dropdown values go
                // through as empty strings, and the divergence checkbox is sent as "1" or "0". The
                // argument order differs from the FiltrosPesquisa order. If the call throws,
                // DadosPesquisa keeps its previous rows and the error is shown as an alert.
                this.DadosPesquisa = (DataTable)(cls.GetItgBoleto(null, txtNossoNum.Text, txtNumDoc.Text, ddlIdLocalConf.SelectedValue, ddlPromotor.SelectedValue, ddlIdOperador.SelectedValue, rbSituacao.SelectedValue, txtDataLancIni.Text, txtDataLancFim.Text, chkValDivergente.Checked ? "1" : "0", txtDataDocIni.Text, txtDataDocFim.Text));

                this.Bind();

            }
            catch (Exception ex)
            {
                Utilitarios.Alerta(txtNossoNum, Utilitarios.MensagemErro(ex));
            }
        }

        private void Bind()
        {
            try
            {
                // Set on every bind, before DataBind, so that row keys and PosicionaLinha work
                // after any rebind.
                grdConsulta.KeyFieldName = KeyField;
                grdConsulta.DataSource = base.DadosPesquisa;
                grdConsulta.DataBind();

                // Each button needs its permission and at least one row, so a null or empty result
                // disables all four. Printing uses the view permission.
                btnAlterar.Enabled = ((base.PermiteAlterar) && (base.DadosPesquisa != null) && (base.DadosPesquisa.Rows.Count > 0));
                btnExcluir.Enabled = ((base.PermiteExcluir) && (base.DadosPesquisa != null) && (base.DadosPesquisa.Rows.Count > 0));
                btnVisualizar.Enabled = ((base.PermiteVisualizar) && (base.DadosPesquisa != null) && (base.DadosPesquisa.Rows.Count > 0));
                btnImprimir.Enabled = ((base.PermiteVisualizar) && (base.DadosPesquisa != null) && (base.DadosPesquisa.Rows.Count > 0)); 

            }
            catch (Exception ex)
            {
                Utilitarios.Alerta(txtNossoNum, Utilitarios.MensagemErro(ex));
            }
        }

        private void Cancelar()
        {
            try
            {
                // TRAZ NA VARIAVEL LINHA O ITEM DA LINHA QUE ESTA SELECIONADA, PASS DES VALOR PARA O OBJETO ITGBOLETOPOSROW COM OS DADOS SELECIONADOS NA TELA
                Integrador.Classes.ItgBoletoPos.DsITGBOLETOPOS.ITGBOLETOPOSRow linha;

                // The cast needs the grid rows to be ITGBOLETOPOS typed rows. A failure falls into
                // the catch and shows up only as an alert.
                linha = (Integrador.Classes.ItgBoletoPos.DsITGBOLETOPOS.ITGBOLETOPOSRow)grdConsulta.GetDataRow(grdConsulta.FocusedRowIndex);

                if (linha.SITUACAO == 1)
                {
                    // The row is changed in memory before the save, so cls.Cancelar receives
                    // SITUACAO 0. After the save, AcceptChanges marks the row unchanged, and Bind
                    // shows the new situation without a new query.
                    linha.SITUACAO = 0; //CANCELA O REGISTRO
                    Integrador.Classes.ItgBoletoPos.ITGBOLETOPOS cls = new Integrador.Classes.ItgBoletoPos.ITGBOLETOPOS();
                    // Besides the row, passes the logged company, user, module acronym, client
                    // host name and request URL.
                    cls.Cancelar(linha, base.IdEmpresaLogada.ToString(), base.IdUsuarioLogado.ToString(), base.SiglaModulo, this.Page.Request.UserHostName, this.Page.Request.Url.ToString());

                    linha.AcceptChanges();

                    this.Bind();

                    Utilitarios.Alerta(txtNossoNum, "Cancelamento Efetuado com Sucesso!");
                }
                else
                {
                    Utilitarios.Alerta(txtNossoNum, "Somente registro com a situação Lançado pode ser cancelado!");
                }
            }
            catch (Exception ex)
            {
                Utilitarios.Alerta(txtNossoNum, Utilitarios.MensagemErro(ex));
            }
        }

        //Guarda os parametros utilizados na pesquisa
        private void GuardaFiltros()
        {
            try
            {
                // Stores 11 values by position. RecuperaFiltros reads the same indexes 0 to 10, so
                // adding or reordering a filter means changing both methods together.
                base.FiltrosPesquisa = new string[] { txtNossoNum.Text, 
                                                      ddlIdLocalConf.SelectedValue,
                                                      ddlIdOperador.SelectedValue,
                                                      ddlPromotor.SelectedValue, 
                                                      txtDataLancIni.Text, 
                                                      txtDataLancFim.Text,
                                                      rbSituacao.SelectedValue,
                                                      txtNumDoc.Text,
                                                      chkValDivergente.Checked ? "1" : "0",
                                                      txtDataDocIni.Text, 
                                                      txtDataDocFim.Text
                };
            }
            catch (Exception ex)
            {
                Utilitarios.Alerta(txtNossoNum, Utilitarios.MensagemErro(ex));
            }

        }

        //Recupera os parametros utilizados na pesquisa
        private void RecuperaFiltros()
        {
            try
            {
                // If FiltrosPesquisa is null, shorter than 11 items, or holds a dropdown value
                // that is no longer in the list, the exception becomes an alert. Values assigned
                // before the failure stay set.
                txtNossoNum.Text = base.FiltrosPesquisa[0];
                ddlIdLocalConf.SelectedValue = base.FiltrosPesquisa[1];
                // Overwrites the operator that CarregaOperador may have preselected and locked for
                // the logged user.
                ddlIdOperador.SelectedValue = base.FiltrosPesquisa[2];
                ddlPromotor.SelectedValue = base.FiltrosPesquisa[3];
                txtDataLancIni.Text = base.FiltrosPesquisa[4];
                txtDataLancFim.Text = base.FiltrosPesquisa[5];
                rbSituacao.SelectedValue = base.FiltrosPesquisa[6];
                txtNumDoc.Text = base.FiltrosPesquisa[7];
                chkValDivergente.Checked = (base.FiltrosPesquisa[8] == "1") ? true : false;
                txtDataDocIni.Text = base.FiltrosPesquisa[9];
                txtDataDocFim.Text = base.FiltrosPesquisa[10];                          
                
            }
            catch (Exception ex)
            {
                Utilitarios.Alerta(txtNossoNum, Utilitarios.MensagemErro(ex));
            }

        }


        //Carrega o DropDown Operador
        private void CarregaOperador(string situacao)
        {
            try
            {
                //Limpa os itens existentes 
                ddlIdOperador.Items.Clear();

                Integrador.Classes.ItgOperador.ITGOPERADOR clsOperador = new Integrador.Classes.ItgOperador.ITGOPERADOR();
                // Clears the items first, so calling this again does not duplicate them. Page_Load
                // passes null for situacao.
                ddlIdOperador.Items.AddRange(clsOperador.GetListaItgOperador(situacao));

                Integrador.Classes.ItgOperador.DsITGOPERADOR.ITGOPERADORDataTable dtOperador = new Classes.ItgOperador.DsITGOPERADOR.ITGOPERADORDataTable();

                //Verifica se o usuario logado tem vinculo a um Operador, selecionando esse operador na tela e liberando a inclusão
                dtOperador = clsOperador.GetItgOperador(null, null, null, base.IdUsuarioLogado.ToString(), null, "1"); 

                if (dtOperador.Rows.Count > 0)
                {
                    // Uses the first returned row only. The value must already be among the items
                    // added above for the selection to succeed. Disabling the dropdown is what
                    // allows inclusion.
                    ddlIdOperador.SelectedValue = dtOperador[0].IDOPERADOR.ToString();
                    ddlIdOperador.Enabled = false;
                    ScriptManager.GetCurrent(this.Page).SetFocus(ddlPromotor);                
                }
                else
                {
                    ddlIdOperador.Enabled = true;
                    ScriptManager.GetCurrent(this.Page).SetFocus(ddlIdOperador);                
                }


               
            }
            catch (Exception ex)
            {
                // Rethrows carrying only the message, so the caller, Page_Load, receives the error
                // instead of an alert.
                throw new Exception(ex.Message);
            }
        }

        //Carrega o DropDown Promotor
        private void CarregaPromotor(string situacao)
        {
            try
            {
                //Limpa os itens existentes 
                ddlPromotor.Items.Clear();

                Integrador.Classes.ItgPromotor.ITGPROMOTOR clsPromotor = new Integrador.Classes.ItgPromotor.ITGPROMOTOR();
                // Same clear-and-fill pattern as the operator list, with no automatic selection.
                ddlPromotor.Items.AddRange(clsPromotor.GetListaItgPromotor(situacao));
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        //Carrega o DropDown Local de Conferencia
        private void CarregaLocalConf(string situacao)
        {
            try
            {
                //Limpa os itens existentes 
                ddlIdLocalConf.Items.Clear();

                Integrador.Classes.ItgLocalConf.ITGLOCALCONF clsLocalConf = new Integrador.Classes.ItgLocalConf.ITGLOCALCONF();
                // Same clear-and-fill pattern as the operator list, with no automatic selection.
                ddlIdLocalConf.Items.AddRange(clsLocalConf.GetListaItgLocalConf(situacao));
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        //Chama a rotina de impressão
        private void Imprimir()
        {

            try
            {
                //Chama a rotina de consulta para ter os valores atualizados
                Consultar();

                StringBuilder sbFiltro = new StringBuilder();
                sbFiltro.AppendLine("Filtros: ");                
                sbFiltro.AppendLine("Data Lanc. Ini: " + (txtDataLancIni.Text != string.Empty ? txtDataLancIni.Text : "Todos "));
                sbFiltro.AppendLine(" | Data Lanc. Fin: " + (txtDataLancFim.Text != string.Empty ? txtDataLancFim.Text : "Todos "));
                sbFiltro.AppendLine(" | Data Doc. Ini: " + (txtDataDocIni.Text != string.Empty ? txtDataDocIni.Text : "Todos "));
                sbFiltro.AppendLine(" | Data Doc. Fin: " + (txtDataDocFim.Text != string.Empty ? txtDataDocFim.Text : "Todos "));
                sbFiltro.AppendLine(" | Local Conf.: " + (ddlIdLocalConf.SelectedValue != string.Empty ? ddlIdLocalConf.SelectedItem.Text : "Todos "));
                sbFiltro.AppendLine(" | Operador: " + (ddlIdOperador.SelectedValue != string.Empty ? ddlIdOperador.SelectedItem.Text : "Todos "));
                sbFiltro.AppendLine(" | Promotor: " + (ddlPromotor.SelectedValue != string.Empty ? ddlPromotor.SelectedItem.Text : "Todos "));
                sbFiltro.AppendLine(" | Nosso Num.: " + (txtNossoNum.Text != string.Empty ? txtNossoNum.Text : "Todos "));
                sbFiltro.AppendLine(" | Número Doc.: " + (txtNumDoc.Text != string.Empty ? txtNumDoc.Text : "Todos "));
                sbFiltro.AppendLine(" | Sit.: " + (rbSituacao.SelectedValue != string.Empty ? rbSituacao.SelectedItem.Text : "Todos "));
                sbFiltro.AppendLine(" | Somente Divergentes: " + (chkValDivergente.Checked ? "Sim": "Não"));

                // Session.Add replaces an existing key, so each print overwrites the filter text,
                // report class and DataSet left by a previous print.
                Session.Add("XTRAREPORTS_FILTRO", sbFiltro.ToString());

                DsITGBOLETOPOS.ITGBOLETOPOSDataTable dtExportar = new DsITGBOLETOPOS.ITGBOLETOPOSDataTable();

                //Captura os dados e cria um novo DataTable para ser utilizado na rotina de exportacao
                dtExportar.Merge(DadosPesquisa);

                DataSet ds = new DataSet();
                ds.Tables.Add(dtExportar);


                Session.Add("XTRAREPORTS_CLASSE", "REL_BOLETO");
                Session.Add("XTRAREPORTS_DS", ds);

                string subTitulo = "Relação de Boletos de POS";
                string url = Utilitarios.Redirecionar("/WebForms/Relatorio/VisualizaRelatorioWeb.aspx", AcoesPagina.Visualização);

                // Opens the report viewer URL, with the Visualização action, inside the page's
                // modal popup, centered in the window.
                Lib.PopUpModalDX.CriarPopupModal(popUp, 580, 1100, true, true, DevExpress.Web.PopupVerticalAlign.WindowCenter, subTitulo, url);
            }
            catch (Exception ex)
            {
                // The alert is anchored to the launch start date field here, unlike the other
                // handlers.
                Utilitarios.Alerta(txtDataLancIni, Utilitarios.MensagemErro(ex));
            }
        }
    }
}
