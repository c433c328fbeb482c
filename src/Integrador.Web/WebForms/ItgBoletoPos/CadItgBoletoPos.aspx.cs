/*
 * A WebForms page that adds, edits or views one boleto record. On first load it picks the mode
 * from the page action, fills the operator, conference-location and promoter dropdowns, then binds
 * the fields. When adding, the operator is locked to the one linked to the logged-in user, and
 * that operator's integration code is kept in session as prs_id for Salvar to pass to Gravar.
 * Session also holds the promoter table, which resolves the terminal code typed into txtTerminal.
 * It also holds a two-item array that carries the location and document date from one "save and
 * new" to the next add.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.Web;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI;
using Utils.Classes;
using Lib;
using DevExpress.Web;
using System.Configuration;
using DominioCA = ControleAcesso.Classes.DominioCA;
using Integrador.Classes.ItgOperador;
using Integrador.Classes.ItgLocalConf;
using Integrador.Classes.ItgPromotor;
using Integrador.Classes.ItgBoletoPos;
using Integrador.Library.MasterPages;

namespace Integrador.WebForms.ItgBoletoPos
{
    public partial class CadItgBoletoPos : Utils.Classes.CadastroBase
    {
        /// <summary>
        /// Consultation page that closing and save-and-close redirect to.
        /// </summary>
        public const string PaginaConsulta = "/WebForms/ItgBoletoPos/ConsItgBoletoPos.aspx";
        /// <summary>
        /// Instance field, so it is 0 on every request until the edit or view setup reads the
        /// query-string Id into it for the row lookup.
        /// </summary>
        private decimal codigo = 0;
        /// <summary>
        /// Session array where [0] is the selected location value and [1] is the document date
        /// text. GuardaInformacoes sets it after save-and-new, closing or save-and-close clears it,
        /// and PreparaInclusao reads it back.
        /// </summary>
        private string[] informacoesGuardadas
        {
            get { return Utilitarios.GetSession<string[]>(this.Page, "informacoesGuardadas"); }
            set { Utilitarios.AddSession<string[]>(this, "informacoesGuardadas", value); }
        }

        /// <summary>
        /// Read from AppSettings on every access and passed to Gravar on each save. A missing key
        /// gives Convert.ToDecimal a null string, which yields 0.
        /// </summary>
        private decimal pp_codeItgBoletoPos
        {
            get { return Convert.ToDecimal(ConfigurationManager.AppSettings["pp_codeItgBoletoPos"]); }
        }

        /// <summary>
        /// Operator integration code, kept in session because it is set when the add form loads but
        /// used on a later save postback.
        /// </summary>
        private decimal prs_id
        {
            get { return Utilitarios.GetSession<decimal>(this.Page, "prs_id"); }
            set { Utilitarios.AddSession<decimal>(this, "prs_id", value); }
        }

        /// <summary>
        /// Kept in session so txtTerminal_TextChanged can search the promoters on a postback
        /// without querying them again.
        /// </summary>
        private DsITGPROMOTOR.ITGPROMOTORDataTable listaPromotor
        {
            get { return Utilitarios.GetSession<DsITGPROMOTOR.ITGPROMOTORDataTable>(this.Page, "listaPromotor"); }
            set { Utilitarios.AddSession<DsITGPROMOTOR.ITGPROMOTORDataTable>(this, "listaPromotor", value); }
        }

        /// <summary>
        /// Setup runs only on the first request; postbacks keep control state, and rerunning it
        /// would reset the lists and fields.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Only Visualizar and Alterar get their own setup; every other action, Incluir
                // included, prepares an add.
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
            // Clears the carried location and date so a later add starts blank.
            informacoesGuardadas = null;

            // Sends the query-string Id back to the consultation page when one is present.
            if (Request.QueryString["Id"] != null)
                Response.Redirect(Utilitarios.Redirecionar(PaginaConsulta, AcoesPagina.Consultar, "Id", Request.QueryString["Id"].ToString()));
            else
                Response.Redirect(Utilitarios.Redirecionar(PaginaConsulta, AcoesPagina.Consultar));
        }

        protected void btnHistorico_Click(object sender, EventArgs e)
        {
            ChamaPopupHistorico(DominioCA.DomFuncionalidadeModuloIT.Boletos, "Boletos");
        }

        /// <summary>
        /// Any early return below leaves the form only partly prepared: the operator is unset, and
        /// prs_id is not refreshed from the logged user.
        /// </summary>
        private void PreparaInclusao()
        {
            try
            {
                ((Cadastro)Master).Titulo = "Incluir Boleto";

                // "1" filters the lists by situation; editing and viewing pass null instead.
                CarregaOperador("1");
                CarregaLocalConf("1");
                CarregaPromotor("1");

                Utilitarios.PreparaInclusao(this.Page);
                txtIdUsuarioLanc.Text = IdUsuarioLogado.ToString();
                txtTerminal.Text = string.Empty;
                chkConfDif.Checked = false;
                rbSituacao.Enabled = false;

                // If reading the default cedente code throws, the user is alerted and setup stops
                // before the operator checks.
                try
                {
                    txtIdCedente.Text = ConfigurationManager.AppSettings["idCedenteItgBoletoPos"];
                }
                catch(Exception)
                {
                    Utilitarios.Alerta(txtCodigo, "Parâmetro Código do Cedente Padrão não Definido! Boleto não pode ser Lançado!");
                    return;
                }
                
                ITGOPERADOR itgOperador = new ITGOPERADOR();
                DsITGOPERADOR.ITGOPERADORDataTable listaOperador = new DsITGOPERADOR.ITGOPERADORDataTable();
                // Looks up the operator linked to the logged-in user with situation "1"; no rows
                // means the user may not add boletos.
                listaOperador = itgOperador.GetItgOperador(null,null,null,IdUsuarioLogado.ToString(),null,"1");

                if (listaOperador.Rows.Count == 0)
                {
                    Utilitarios.Alerta(txtCodigo, "Usuário logado sem permissão para fazer esse tipo de lançamento!");
                    return;
                }

                // When several operators match, the first row is used, both for the dropdown and
                // for prs_id.
                ddlIdOperador.SelectedValue = listaOperador[0].IDOPERADOR.ToString();
                ddlIdOperador.Enabled = false;
                prs_id = listaOperador[0].CODINTEGRACAO;
                
                ScriptManager.GetCurrent(Page).SetFocus(ddlIdLocalConf);

                // After a save-and-new, the location and date come back filled, so focus jumps to
                // the terminal field instead of the location.
                if (informacoesGuardadas != null)
                {
                    RecuperaInformacoes(); 
                    
                    ScriptManager.GetCurrent(Page).SetFocus(txtTerminal);                    
                }

                // A new record has no Id yet, so there is no history to show.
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
                ((Cadastro)Master).Titulo = "Alterar Boleto";

                // A missing Id converts to 0, which FindByIDBOLETO will not match.
                codigo = Convert.ToDecimal(Request.QueryString["Id"]);
                CarregaOperador(null);
                CarregaLocalConf(null);
                CarregaPromotor(null);

                // The row comes from the consultation's search results in DadosPesquisa, found by
                // primary key. A null row is handed to PreparaAlteracao as is.
                DsITGBOLETOPOS.ITGBOLETOPOSRow linha = ((DsITGBOLETOPOS.ITGBOLETOPOSDataTable)(DadosPesquisa)).FindByIDBOLETO(codigo);

                Utilitarios.PreparaAlteracao(this.Page, linha);
                // Document and conference values can be set only when adding; here they are locked
                // and greyed.
                txtValorConf.Enabled = false;
                txtValorDoc.Enabled = false;
                txtValorConf.BackColor = Color.Silver;
                txtValorDoc.BackColor = Color.Silver;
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
                ((Cadastro)Master).Titulo = "Visualizar Boleto";

                codigo = Convert.ToDecimal(Request.QueryString["Id"]);
                CarregaOperador(null);
                CarregaLocalConf(null);
                CarregaPromotor(null);

                DsITGBOLETOPOS.ITGBOLETOPOSRow linha = ((DsITGBOLETOPOS.ITGBOLETOPOSDataTable)(DadosPesquisa)).FindByIDBOLETO(codigo);

                Utilitarios.PreparaVisualizacao(this.Page, linha);
                rbSituacao.Enabled = false;
                
                // View mode disables both save buttons, so Salvar cannot be reached from this
                // page.
                btnSalvarFechar.Enabled = false;
                btnSalvarNovo.Enabled = false;
            }
            catch (Exception ex)
            {
                Utilitarios.Alerta(txtCodigo, Utilitarios.MensagemErro(ex));
            }
        }

        /// <summary>
        /// Gravar reads the page controls itself and reports validation problems through msgAux.
        /// Exceptions are told apart by the constraint name in their message. The redirect happens
        /// only after both checks pass.
        /// </summary>
        private void Salvar(bool fechar)
        {
            try
            {
                string msgAux = string.Empty;

                ITGBOLETOPOS itgBoletoPos = new ITGBOLETOPOS();
                // prs_id is sent only when adding; edits pass 0.
                itgBoletoPos.Gravar(this.Page, IdEmpresaLogada.ToString(), IdUsuarioLogado.ToString(), this.SiglaModulo,
                                Utilitarios.GetAcao(), (Utilitarios.GetAcao() == AcoesPagina.Incluir)  ? prs_id : 0, 
                                pp_codeItgBoletoPos, txtValorDoc.Text, txtValorConf.Text, chkConfDif.Checked,
                                ref msgAux);

                // A non-empty msgAux means Gravar rejected the data; the page stays as it is, with
                // no redirect.
                if (msgAux != string.Empty)
                {
                    Utilitarios.Alerta(txtCodigo, msgAux);
                    return;
                }

            }
            catch (Exception ex)
            {
                // A unique-constraint violation is recognised by the constraint name appearing in
                // the exception text.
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

            if (fechar)
            {
                // The save is complete, so carried values are dropped and the consultation page is
                // shown again.
                informacoesGuardadas = null;

                ((Cadastro)Master).Salvo = null;

                if (Request.QueryString["Id"] != null)
                    Response.Redirect(Utilitarios.Redirecionar(PaginaConsulta, AcoesPagina.Consultar, "Id", Request.QueryString["Id"].ToString()));
                else
                    Response.Redirect(Utilitarios.Redirecionar(PaginaConsulta, AcoesPagina.Consultar));
            }
            else
            {
                // Save-and-new stores the location and date, sets Salvo to true and reloads this
                // path in add mode, where PreparaInclusao restores them.
                GuardaInformacoes();
				
                ((Cadastro)Master).Salvo = true;
                Response.Redirect(Utilitarios.Redirecionar(this.Page.Request.Path, AcoesPagina.Incluir));
            }
        }

        private void ChamaPopupHistorico(DominioCA.DomFuncionalidadeModuloIT funcionalidade, string tituloPopup)
        {
            try
            {
                Hashtable parametrosHis = new Hashtable();
                parametrosHis.Add("Sigla", SiglaModulo);
                // The functionality is sent as the enum's hash code, converted to text.
                parametrosHis.Add("Func", funcionalidade.GetHashCode().ToString());
                // Id1 is the current record's query-string Id, so the audit list is scoped to this
                // boleto.
                parametrosHis.Add("Id1", Request.QueryString["Id"]);
                parametrosHis.Add("Titulo", tituloPopup);
                parametrosHis.Add("GeraPostBackVolta", "n");

                PopUpModalDX.CriarPopupModal(popUp, 450, 770, true, true, DevExpress.Web.PopupVerticalAlign.WindowCenter, "Histórico",
                                             Utilitarios.RedirecionarOutroModulo("/ControleAcesso/WebForms/Auditoria/ConsAuditoria.aspx", AcoesPagina.Consultar, parametrosHis));
            }
            catch (Exception ex)
            {
                Utilitarios.Alerta(txtCodigo, Utilitarios.MensagemErro(ex));
            }
        }

        private void CarregaOperador(string situacao)
        {
            try
            {
                ddlIdOperador.Items.Clear();

                ITGOPERADOR itgOperador = new ITGOPERADOR();
                ddlIdOperador.Items.AddRange(itgOperador.GetListaItgOperador(situacao));
            }
            catch (Exception ex)
            {
                // Rewraps the error as a plain Exception with the same message; the calling setup
                // method's catch shows it as an alert.
                throw new Exception(ex.Message);
            }
        }

        private void CarregaLocalConf(string situacao)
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

        private void CarregaPromotor(string situacao)
        {
            try
            {
                ddlIdPromotor.Items.Clear();

                ITGPROMOTOR itgPromotor = new ITGPROMOTOR();
                // The full table is kept in session, not just the dropdown items, because the
                // terminal lookup filters it on CODINTEGRACAO.
                listaPromotor = itgPromotor.GetItgPromotor(null,null,null,situacao);

                // The item value is IDPROMOTOR and the text is NOMEPROMOTOR; the terminal lookup
                // sets SelectedValue to an IDPROMOTOR.
                ddlIdPromotor.Items.AddRange(Utilitarios.MontaListaDropDown(listaPromotor, "IDPROMOTOR", "NOMEPROMOTOR"));
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        private void GuardaInformacoes()
        {
            try
            {
                // The order here (location, then date) must match the indexes read in
                // RecuperaInformacoes.
                informacoesGuardadas = new string[] {ddlIdLocalConf.SelectedValue, txtDataDoc.Text };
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
                // Any exception while restoring, such as a stored value no longer in the list, is
                // shown as an alert instead of stopping the add.
                ddlIdLocalConf.SelectedValue = informacoesGuardadas[0];
                txtDataDoc.Text = informacoesGuardadas[1];
            }
            catch (Exception ex)
            {
                Utilitarios.Alerta(txtDataDoc, Utilitarios.MensagemErro(ex));
            }
        }

        /// <summary>
        /// Maps a typed terminal code to a promoter. For example, "0042" parses to 42 and selects
        /// the first promoter with CODINTEGRACAO = 42, while "12a" or "1.5" fail the parse and
        /// raise "Código Inválido!". Clearing the field clears the selection.
        /// </summary>
        protected void txtTerminal_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtTerminal.Text))
            {
                ddlIdPromotor.SelectedIndex = -1;
            }
            else
            {
                decimal codTerminal;
                // The text is parsed to a number before being joined into the DataTable.Select
                // filter, so only a formatted number ever reaches the expression.
                DataRow[] linha = decimal.TryParse(txtTerminal.Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out codTerminal)
                    ? listaPromotor.Select("CODINTEGRACAO = " + codTerminal.ToString(CultureInfo.InvariantCulture))
                    : null;

                if (linha != null && linha.Length > 0)
                {
                    ddlIdPromotor.SelectedValue = linha[0]["IDPROMOTOR"].ToString();

                    // On a match, focus moves on to the nosso número field.
                    ScriptManager.GetCurrent(Page).SetFocus(txtNossoNumero);
                }
                else
                {
                    Utilitarios.Alerta(txtDataDoc, "Código Inválido!");

                    // On no match, focus returns to the terminal field for correction.
                    ScriptManager.GetCurrent(Page).SetFocus(txtTerminal);
                }
            }                        
        }
    }
}
