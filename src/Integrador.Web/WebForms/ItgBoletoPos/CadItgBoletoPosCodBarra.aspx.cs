/*
 * Code-behind for a form that registers a payment slip from a typed or scanned 44-digit barcode.
 * On the first load, Page_Load picks view, edit or insert mode from the page action and fills the
 * operator, location and promoter lists. On postbacks, the barcode handler cuts the value,
 * our-number and due date out of fixed positions, and the terminal handler looks its code up in
 * the promoter table kept in session. Salvar passes the page to ITGBOLETOPOS.Gravar and maps
 * unique-key errors to messages. It then either returns to the query page or reloads in insert
 * mode, carrying the chosen location through session.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using Utils.Classes;
using ControleAcesso.Classes.DominioCA;
using Lib;
using DevExpress.Web;
using System.IO;

using Integrador.Classes.ItgBoletoPos;
using Integrador.Classes.ItgLocalConf;
using Integrador.Classes.ItgOperador;
using Integrador.Classes.ItgPromotor;

namespace Integrador.WebForms.ItgBoletoPos
{
    public partial class CadItgBoletoPosCodBarra : CadastroBase
    {
        #region Declarações

        /// <summary>
        /// Query page that Fechar and Salvar redirect to, keeping the incoming Id when there is
        /// one.
        /// </summary>
        public const string PaginaConsulta = "/WebForms/ItgBoletoPos/ConsItgBoletoPos.aspx";

        /// <summary>
        /// Record key read from the Id query value; used only to find the row in DadosPesquisa when
        /// editing or viewing.
        /// </summary>
        private decimal codigo;

        #endregion

        #region Propriedades

        /// <summary>
        /// Session-backed values carried from one "save and new" to the next insert load. Index 0
        /// holds the selected location; null means there is nothing to restore.
        /// </summary>
        private String[] informacoesGuardadas
        {
            get { return Utilitarios.GetSession<String[]>(Page, "informacoesGuardadas", false); }
            set { Utilitarios.AddSession<String[]>(Page, "informacoesGuardadas", value); }
        }

        // Parâmetro para o promotor/produto ou SERVIÇOS FIXOS (Produto para boleto gerado pelo posto)
        private decimal pp_codeItgBoletoPos
        {
            // Read from configuration on every access; a missing key gives a null string, which
            // Convert.ToDecimal turns into 0.
            get { return Convert.ToDecimal(ConfigurationManager.AppSettings["pp_codeItgBoletoPos"]); }
        }

        /// <summary>
        /// Integration code of the logged-in operator, stored in session by PreparaInclusao and
        /// sent to Gravar only when inserting.
        /// </summary>
        private decimal prs_id
        {
            get { return Utilitarios.GetSession<decimal>(Page, "prs_id", false); }
            set { Utilitarios.AddSession<decimal>(Page, "prs_id", value); }
        }

        /// <summary>
        /// Promoter table loaded by CarregaPromotor and kept in session, so txtTerminal_TextChanged
        /// can search it on later postbacks without querying again.
        /// </summary>
        private DsITGPROMOTOR.ITGPROMOTORDataTable listaPromotor
        {
            get { return Utilitarios.GetSession<DsITGPROMOTOR.ITGPROMOTORDataTable>(Page, "listaPromotor", false); }
            set { Utilitarios.AddSession<DsITGPROMOTOR.ITGPROMOTORDataTable>(Page, "listaPromotor", value); }
        }

        #endregion

        #region Eventos

        protected void Page_Load(object sender, EventArgs e)
        {

            // The mode is set up only on the first request; postbacks keep control values from
            // view state and only move the focus.
            if (!IsPostBack)
            {
                if (Utilitarios.GetAcao() == AcoesPagina.Visualizar)
                {
                    PreparaVisualizacao();
                }
                else if (Utilitarios.GetAcao() == AcoesPagina.Alterar)
                {
                    PreparaAlteracao();
                }
                else
                {
                    PreparaInclusao();
                }

            }
            else
            {
                // Focus goes to the barcode while it is empty; otherwise it goes to the confirmed
                // value, the next field to type.
                if (txtCodBarras.Text == string.Empty)
                    txtCodBarras.Focus();
                else
                    txtValorConf.Focus();
            }
        }

        protected void btnSalvarNovo_Click(object sender, EventArgs e)
        {
            Salvar(false);
        }

        protected void btnSalvarFechar_Click(object sender, EventArgs e)
        {
            Salvar(true);
        }

        protected void btnFechar_Click(object sender, EventArgs e)
        {
            // Clears the remembered location so the next insert starts without a preset.
            informacoesGuardadas = null;

            if (Request.QueryString["Id"] != null)
                Response.Redirect(Utilitarios.Redirecionar(PaginaConsulta, AcoesPagina.Consultar, "Id", Request.QueryString["Id"]));
            else
                Response.Redirect(Utilitarios.Redirecionar(PaginaConsulta, AcoesPagina.Consultar));
        }

        protected void btnHistorico_Click(object sender, EventArgs e)
        {
            ChamaPopupHistorico(DomFuncionalidadeModuloIT.Boletos, "Boletos");
        }

        protected void txtTerminal_TextChanged(object sender, EventArgs e)

        {
            // Empty text clears the promoter selection instead of reporting an error.
            if (string.IsNullOrEmpty(txtTerminal.Text))
            {
                ddlIdPromotor.SelectedIndex = -1;
            }
            else
            {
                decimal codIntegracao;
                // Only text that parses as an integer reaches the DataTable filter expression; any
                // other text yields null and falls into the invalid-code branch. Example: "0042"
                // becomes the filter CODINTEGRACAO = 42.
                DataRow[] arrayListaPromotor = decimal.TryParse(txtTerminal.Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out codIntegracao)
                    ? listaPromotor.Select("CODINTEGRACAO = " + codIntegracao.ToString(CultureInfo.InvariantCulture))
                    : null;

                if (arrayListaPromotor != null && arrayListaPromotor.Length > 0)
                {
                    // When several rows share the code, the first row returned by Select decides
                    // the promoter.
                    ddlIdPromotor.SelectedValue = arrayListaPromotor[0]["IDPROMOTOR"].ToString();
                    ScriptManager.GetCurrent(this.Page).SetFocus(txtNossoNumero);
                }
                else
                {
                    Utilitarios.Alerta(txtDataDoc, "Código Inválido!");
                    ScriptManager.GetCurrent(this.Page).SetFocus(txtTerminal);
                }

                
            }
        }

        protected void txtCodBarras_TextChanged(object sender, EventArgs e)
        {
            // The length check only raises an alert and does not return, so the extractions below
            // still run. Each extraction reports its own failure, for example when Substring runs
            // past a shorter text.
            if (txtCodBarras.Text.Length != 44)
            {
                Utilitarios.Alerta(txtDataDoc, "Código Inválido! O código de barras deve conter 44 digitos.");
                ScriptManager.GetCurrent(this.Page).SetFocus(txtCodBarras);
            }


            try
            {
                // Characters 9 to 16 are the whole units and 17 to 18 the cents, joined with a
                // comma. Example: "00001234" and "56" give "1234,56", because the integer
                // conversion drops the leading zeros.
                txtValorDoc.Text = Convert.ToInt32(txtCodBarras.Text.Substring(9, 8)).ToString() + "," + txtCodBarras.Text.Substring(17, 2);
            }
            catch
            {
                Utilitarios.Alerta(
                    txtDataDoc, "Código Inválido! Posição 10 até 19 inválida para valor.");
                ScriptManager.GetCurrent(this.Page).SetFocus(txtCodBarras);
            }

            try
            {
                // Characters 22 to 29 hold the our-number; parsing as an integer drops leading
                // zeros, so "00012345" is shown as "12345".
                txtNossoNumero.Text = Convert.ToInt32(txtCodBarras.Text.Substring(22, 8)).ToString();
            }
            catch
            {
                Utilitarios.Alerta(
                    txtDataDoc, "Código Inválido! Posição 23 até 30 inválida para o nosso numero.");
                ScriptManager.GetCurrent(this.Page).SetFocus(txtCodBarras);
            }

            try
            {
                // The four characters at index 5 are the due-date factor handed to
                // GetDataVencimentoCodBarras, and the result is shown as day/month/year.
                txtDataDoc.Text = GetDataVencimentoCodBarras(Convert.ToInt32(txtCodBarras.Text.Substring(5, 4))).ToString("dd/MM/yyyy");
            }
            catch
            {
                Utilitarios.Alerta(
                    txtDataDoc, "Código Inválido! Posição 23 até 30 inválida para o nosso numero.");
                ScriptManager.GetCurrent(this.Page).SetFocus(txtCodBarras);
            }
        }


        #endregion

        #region Metodos

        private void PreparaInclusao()
        {
            try
            {
                ((Integrador.Library.MasterPages.Cadastro)Master).Titulo = "Incluir Boleto";

                //carrega as combos com os itens Cadastrados
                CarregaOperador("1");
                // Inserting loads the lists with situation "1", while editing and viewing pass
                // null.
                CarregaLocalConf("1");
                CarregaPromotor("1");
                // Runs before the manual settings below, so those settings override whatever the
                // shared helper left in the controls.
                Utilitarios.PreparaInclusao(Page);

                //grava o usuário que fez o Lançamento
                txtIdUsuarioLanc.Text = IdUsuarioLogado.ToString();
                txtTerminal.Text = "";
                txtDataDoc.Text = "";
                chkConfDif.Checked = false;
                rbSituacao.Enabled = false;
                // Grava o Cedente ou informa que não foi definido o cedente 
                try
                {
                    // The payee id comes from configuration, not from user input.
                    txtIdCedente.Text = ConfigurationManager.AppSettings["idCedenteItgBoletoPos"];
                }
                catch (System.Exception)
                {
                    Utilitarios.Alerta(txtCodigo, "Parâmetro Código do Cedente Padrão não Definido! Boleto não pode ser Lançado!");
                    return;
                }
                //Verifica se usuário está cadastrado e ativo
                //Se não houver registro, não tem permissão para fazer o lançamento do boleto.
                ITGOPERADOR itgOperador = new ITGOPERADOR();
                DsITGOPERADOR.ITGOPERADORDataTable itgOperadoradt = new DsITGOPERADOR.ITGOPERADORDataTable();
                // The logged-in user must match an operator row queried with situation "1";
                // without one, the method returns early. In that case the focus and the
                // history-button settings below are never applied.
                itgOperadoradt = itgOperador.GetItgOperador(null, null, null, IdUsuarioLogado.ToString(), null, "1");

                if (itgOperadoradt.Rows.Count <= 0)
                {
                    Utilitarios.Alerta(txtCodigo, "Usuário logado sem permissão para fazer esse tipo de lançamento!");
                    return;
                }
                else
                {
                    ddlIdOperador.SelectedValue = itgOperadoradt[0].IDOPERADOR.ToString();
                    ddlIdOperador.Enabled = false;
                    // Stored for Salvar, which passes it to Gravar only when the action is insert.
                    prs_id = itgOperadoradt[0].CODINTEGRACAO;
                }

                #region informacoesGuardadas

                ScriptManager.GetCurrent(Page).SetFocus(ddlIdLocalConf);

                // Set by the "save and new" path of Salvar. It restores the location from the
                // previous entry and skips the focus straight to the terminal field.
                if (informacoesGuardadas != null)
                {
                    RecuperaInformacoes();
                    ScriptManager.GetCurrent(Page).SetFocus(txtTerminal);
                }

                #endregion informacoesGuardadas

                // A new record has no Id yet, so there is no history to open.
                btnHistorico.Enabled = false;
            }
            catch (Exception ex)
            {
                Utilitarios.Alerta(txtCodigo, Utilitarios.MensagemErro(ex));
            }
        }

        private void PreparaAlteracao()
        {
            try
            {
                ((Integrador.Library.MasterPages.Cadastro)Master).Titulo = "Alterar Boleto";

                // A missing or non-numeric Id makes Convert.ToDecimal return 0 or throw; a throw
                // ends in the catch alert below.
                codigo = Convert.ToDecimal(Page.Request.QueryString["Id"]);

                //carrega as combos com os itens Cadastrados
                CarregaOperador(null);
                CarregaLocalConf(null);
                CarregaPromotor(null);

                // The row is taken from the result set held by the base class, not reloaded.
                // FindByIDBOLETO returns null when the key is absent from that set.
                DsITGBOLETOPOS.ITGBOLETOPOSRow ItgBoletoPosrow = ((DsITGBOLETOPOS.ITGBOLETOPOSDataTable)DadosPesquisa).FindByIDBOLETO(codigo);

                //preenche as informações do objeto
                Utilitarios.PreparaAlteracao(Page, ItgBoletoPosrow);

                
                // Once saved, the slip value and the confirmed value are locked and greyed out in
                // edit mode.
                txtValorConf.Enabled = false;
                txtValorDoc.Enabled = false;
                txtValorConf.BackColor = System.Drawing.Color.Silver;
                txtValorDoc.BackColor = System.Drawing.Color.Silver;
                
                rbSituacao.Enabled = false;
            }
            catch (Exception ex)
            {
                Utilitarios.Alerta(txtCodigo, Utilitarios.MensagemErro(ex));
            }

            
        }

        private void PreparaVisualizacao()
        {
            try
            {
                ((Integrador.Library.MasterPages.Cadastro)Master).Titulo = "Visualizar Boleto";

                //guarda o parametro passado para a página
                codigo = Convert.ToDecimal(Page.Request.QueryString["Id"]);

                //carrega as combos com os itens Cadastrados
                CarregaOperador(null);
                CarregaLocalConf(null);
                CarregaPromotor(null);

                DsITGBOLETOPOS.ITGBOLETOPOSRow ItgBoletoPosRow = ((DsITGBOLETOPOS.ITGBOLETOPOSDataTable)DadosPesquisa).FindByIDBOLETO(codigo);

                //preenche as informações do objeto
                Utilitarios.PreparaVisualizacao(Page, ItgBoletoPosRow);

                rbSituacao.Enabled = false;

                // View mode disables both save buttons, so Salvar cannot be reached from this
                // mode.
                btnSalvarFechar.Enabled = false;
                btnSalvarNovo.Enabled = false;
            }
            catch (Exception ex)
            {
                Utilitarios.Alerta(txtCodigo, Utilitarios.MensagemErro(ex));
            }            
        }

        private void Salvar(bool fechar)
        {
            try
            {
                // The document number is always copied from the our-number before saving. This is
                // why a duplicate on either unique key can be raised by the same input.
                txtNumeroDoc.Text = txtNossoNumero.Text;

                String retorno = String.Empty;
                ITGBOLETOPOS itgBoletoPos = new ITGBOLETOPOS();
                
                // Gravar receives the page itself and returns validation messages through retorno.
                // The operator code is sent only on insert; otherwise 0 is passed.
                itgBoletoPos.Gravar(Page, IdEmpresaLogada.ToString(), IdUsuarioLogado.ToString(), SiglaModulo, Utilitarios.GetAcao(), Utilitarios.GetAcao() == AcoesPagina.Incluir ? prs_id : 0, pp_codeItgBoletoPos, txtValorDoc.Text, txtValorConf.Text, chkConfDif.Checked,ref retorno);

                // A non-empty retorno means nothing should proceed; the user stays on the form and
                // no redirect happens.
                if (retorno != String.Empty)
                {
                    Utilitarios.Alerta(txtCodigo, retorno);
                    return;
                }
            }
            catch (Exception ex)
            {
                // Database errors are told apart by the constraint name inside the exception
                // message. Renaming those constraints would send these cases to the generic
                // message.
                if (ex.Message.Contains("UQ_ITGBOLETOPOS_NOSSONUMERO"))
                {
                    Utilitarios.Alerta(txtCodigo, "Atenção: Já existe um boleto lançado com o nosso número informado! Verificar o nosso número digitado!");
                }
                else if (ex.Message.Contains("UQ_ITGBOLETOPOS_NUMERODOC"))
                {
                    Utilitarios.Alerta(txtCodigo, "Atenção: Já existe um boleto lançado com o número do documento informado! Verificar o número do documento digitado!");
                }
                else
                {
                    Utilitarios.Alerta(txtCodigo, Utilitarios.MensagemErro(ex));
                }
                return;
            }

            // The redirects sit after the try block, so the ThreadAbortException raised by
            // Response.Redirect is not turned into an alert by the catch above.
            if (fechar)
            {
                informacoesGuardadas = null;
                ((Integrador.Library.MasterPages.Cadastro)Master).Salvo = null;

                if (Request.QueryString["Id"] != null)
                    Response.Redirect(Utilitarios.Redirecionar(PaginaConsulta, AcoesPagina.Consultar, "Id", Request.QueryString["Id"]));
                else
                    Response.Redirect(Utilitarios.Redirecionar(PaginaConsulta, AcoesPagina.Consultar));
            }
            else
            {
                // The location is stored before the redirect so the new insert load can preselect
                // it through RecuperaInformacoes.
                GuardaInformacoes();
                ((Integrador.Library.MasterPages.Cadastro)Master).Salvo = true;

                // Reloads the same page as a fresh GET in insert mode, which runs PreparaInclusao
                // again.
                Response.Redirect(Utilitarios.Redirecionar(Request.Path, AcoesPagina.Incluir));
            }
        }

        private void ChamaPopupHistorico(DomFuncionalidadeModuloIT funcionalidade, String tituloPopup)
        {
            try
            {
                Hashtable parametros = new Hashtable();
                parametros.Add("Sigla", SiglaModulo);
                // The feature is sent as the hash code of the enum value, turned into text.
                parametros.Add("Func", funcionalidade.GetHashCode().ToString());
                // Id1 is null on an insert, when the history button is disabled.
                parametros.Add("Id1", Request.QueryString["Id"]);
                parametros.Add("Titulo", tituloPopup);
                parametros.Add("GeraPostBackVolta", "n");
                // Opens the audit query page of the access-control module inside a 450 by 770
                // modal, centred in the window.
                PopUpModalDX.CriarPopupModal(popUp, 450, 770, true, true, PopupVerticalAlign.WindowCenter, "Histórico", Utilitarios.RedirecionarOutroModulo("/ControleAcesso/WebForms/Auditoria/ConsAuditoria.aspx", AcoesPagina.Consultar, parametros));
            }
            catch (Exception ex)
            {
                Utilitarios.Alerta(txtCodigo, Utilitarios.MensagemErro(ex));
            }
        }
        /// <summary>
        /// Each loader clears the list before adding items, so repeated calls do not duplicate
        /// entries. Failures are rethrown with only the message, and the calling Prepara method
        /// turns them into an alert.
        /// </summary>
        private void CarregaOperador(String situacao)
        {
            try
            {
                ddlIdOperador.Items.Clear();

                ITGOPERADOR itgOperador = new ITGOPERADOR();
                ddlIdOperador.Items.AddRange(itgOperador.GetListaItgOperador(situacao));
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        private void CarregaLocalConf(String situacao)
        {
            try
            {
                ddlIdLocalConf.Items.Clear();

                ITGLOCALCONF itgLocalConf = new ITGLOCALCONF();
                ddlIdLocalConf.Items.AddRange(itgLocalConf.GetListaItgLocalConf(situacao));
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        private void CarregaPromotor(String situacao)
        {
            try
            {
                ddlIdPromotor.Items.Clear();
                Integrador.Classes.ItgPromotor.ITGPROMOTOR itgPromotor = new Integrador.Classes.ItgPromotor.ITGPROMOTOR();
                // Replaces the session table on every load, keeping the terminal lookup in step
                // with the list just shown.
                this.listaPromotor = itgPromotor.GetItgPromotor(null,null,null,situacao);

                ddlIdPromotor.Items.AddRange(Utilitarios.MontaListaDropDown(this.listaPromotor, "IDPROMOTOR", "NOMEPROMOTOR"));
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Only the location is remembered; the other fields start empty on the next insert.
        /// </summary>
        private void GuardaInformacoes()
        {
            try
            {
                informacoesGuardadas =
                    new String[] { ddlIdLocalConf.SelectedValue };
            }
            catch (Exception ex)
            {
                Utilitarios.Alerta(txtDataDoc, Utilitarios.MensagemErro(ex));
            }
        }

        private void RecuperaInformacoes()
        {
            try
            {
                // Setting a value that is no longer in the list throws; the catch shows that as an
                // alert instead of breaking the page load.
                ddlIdLocalConf.SelectedValue = informacoesGuardadas[0];
                
            }
            catch (Exception ex)
            {
                Utilitarios.Alerta(txtDataDoc, Utilitarios.MensagemErro(ex));
            }
        }

        /// <summary>
        /// Called by txtCodBarras_TextChanged with the four-digit factor read from the barcode.
        /// </summary>
        private DateTime GetDataVencimentoCodBarras(int fatorVencto)
        {
            DateTime dataBase = new DateTime(1997, 10, 7);
            // The due-date factor counts days from a base date, so the result is base + factor
            // days. Example: factor 1000 gives 7 Oct 1997 plus 1000 days. Changing the base date
            // shifts every due date filled in from a barcode.
            return dataBase.AddDays(fatorVencto);
        }
        #endregion
    }
}
