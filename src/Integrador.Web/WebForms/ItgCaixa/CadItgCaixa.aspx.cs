/*
 * Drives a single-record form for ITGCAIXA entries in one of three modes, chosen on the first
 * request from Utilitarios.GetAcao(). Edit and view look up the row whose IDCAIXA matches the Id
 * query value in DadosPesquisa and hand it to Utilitarios to fill the page. Any other action
 * prepares an empty insert form. Both save buttons go through Salvar, which asks ITGCAIXA.Gravar
 * to persist the page's fields and redirects only when no error message comes back. Closing
 * returns to the query page with the Retornar action, carrying the Id when one was given, and the
 * history button opens the audit query in a modal popup.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Utils.Classes;
using Utils.Controls;
using Integrador.Classes;
using Integrador.Classes.Caixa;
using Integrador.Classes.Caixa;
using Integrador.Library.MasterPages;
using DevExpress.Web;
using ControleAcesso.Classes.DominioCA;
using Lib;

namespace Integrador.WebForms.ItgCaixa
{
    public partial class CadItgCaixa : CadastroBase
    {
        #region Constantes

        /// <summary>
        /// Target of the close and save-and-close redirects; the Id query value is appended only
        /// when this page received one.
        /// </summary>
        public const string PaginaConsulta = "/WebForms/ItgCaixa/ConsItgCaixa.aspx";

        #endregion

        #region Atributos

        /// <summary>
        /// Key parsed from the Id query string by PreparaAlteracao or PreparaVisualizacao. Each
        /// request gets a new page instance, so it starts at 0 again, and Convert.ToDecimal of a
        /// missing Id also yields 0.
        /// </summary>
        decimal codigo = 0;

        #endregion

        #region Eventos

        protected void Page_Load(object sender, EventArgs e)
        {
            

            // Mode setup runs only on the first request. On postbacks the button handlers act on
            // what the form already holds, so the fields are not refilled over the user's input.
            if (!IsPostBack)
            {
                // Any action other than Alterar or Visualizar, including none, falls through to
                // insert mode.
                if (Utilitarios.GetAcao() == AcoesPagina.Alterar)
                    PreparaAlteracao();
                else if (Utilitarios.GetAcao() == AcoesPagina.Visualizar)
                    PreparaVisualizacao();
                else
                    PreparaInclusao();

                ScriptManager.GetCurrent(this.Page).SetFocus(txtIdIntegracao);    
            }
        }
        
        /// <summary>
        /// Save and stay: Salvar(false) reloads this page in insert mode after a successful save.
        /// </summary>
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
            // Leaves without saving; the Id is forwarded only when this page was opened with one.
            if (Request.QueryString["Id"] != null)
                Response.Redirect(Utilitarios.Redirecionar(PaginaConsulta, AcoesPagina.Retornar, "Id", Request.QueryString["Id"]));
            else
                Response.Redirect(Utilitarios.Redirecionar(PaginaConsulta, AcoesPagina.Retornar));
        }

        protected void btnHistorico_Click(object sender, EventArgs e)
        {
            ChamaPopupHistorico(DomFuncionalidadeModuloIT.ItgCaixa, "Caixas");
        }
        #endregion
        
        #region Métodos

        private void PreparaAlteracao()
        {
            try
            {
                ((Cadastro)this.Master).Titulo = "Alterar Caixa";
                // A non-numeric Id makes Convert.ToDecimal throw FormatException, which the catch
                // below turns into an alert.
                codigo = Convert.ToDecimal(Request.QueryString["Id"]);

                // FindByIDCAIXA searches the in-memory DadosPesquisa table by primary key. If
                // DadosPesquisa is not an ITGCAIXADataTable, the as-cast yields null and the call
                // throws into the catch.
                DsITGCAIXA.ITGCAIXARow DTR = (DsITGCAIXA.ITGCAIXARow)(DadosPesquisa as DsITGCAIXA.ITGCAIXADataTable).FindByIDCAIXA(codigo);
                Utilitarios.PreparaAlteracao(Page, DTR);
            }
            catch (Exception ex)
            {
                Utilitarios.Alerta(txtCodigo, Utilitarios.MensagemErro(ex));
            }

        }

        private void PreparaInclusao()
        {
            try
            {
                ((Cadastro)this.Master).Titulo = "Incluir Caixa";
                Utilitarios.PreparaInclusao(Page);
                // No record exists yet, so there is no Id for the audit popup to query.
                btnHistorico.Enabled = false;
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
                ((Cadastro)this.Master).Titulo = "Visualizar Caixa";
                codigo = Convert.ToDecimal(Request.QueryString["Id"]);

                DsITGCAIXA.ITGCAIXARow DTR = (DsITGCAIXA.ITGCAIXARow)(DadosPesquisa as DsITGCAIXA.ITGCAIXADataTable).FindByIDCAIXA(codigo);
                Utilitarios.PreparaVisualizacao(Page, DTR);
                // View mode disables both save paths; Close stays available.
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
                // Gravar reports problems through this ref string rather than by throwing; the
                // string stays empty on success.
                string msgErro = String.Empty;

                Integrador.Classes.Caixa.ITGCAIXA caixa = new Integrador.Classes.Caixa.ITGCAIXA();
                caixa.Gravar(Page, IdEmpresaLogada.ToString(), IdUsuarioLogado.ToString(), SiglaModulo,
                                         Utilitarios.GetAcao(), ref msgErro);

                // A non-empty message stops before any redirect, so the user stays on the form
                // with their input.
                if (msgErro != String.Empty)
                {
                    Utilitarios.Alerta(txtCodigo, msgErro);
                    return;
                }
            }

            catch (Exception ex)
            {
                Utilitarios.Alerta(txtCodigo, Utilitarios.MensagemErro(ex));
                return;
            }

            // The redirects sit after the try block, so the ThreadAbortException that
            // Response.Redirect raises to end the response is not caught and shown as an error
            // alert.
            if (fechar)
            {
                ((Cadastro)this.Master).Salvo = null;
                if (Request.QueryString["Id"] != null)
                    Response.Redirect(Utilitarios.Redirecionar(PaginaConsulta, AcoesPagina.Retornar, "Id", Request.QueryString["Id"]));
                else
                    Response.Redirect(Utilitarios.Redirecionar(PaginaConsulta, AcoesPagina.Retornar));
            }
            else
            {
                ((Cadastro)this.Master).Salvo = true;
                // Reloads this path with the Incluir action, so the next Page_Load prepares a
                // fresh insert form for another record.
                Response.Redirect(Utilitarios.Redirecionar(this.Request.Path, AcoesPagina.Incluir));
            }
        }

        #region Auditoria

        private void ChamaPopupHistorico(ControleAcesso.Classes.DominioCA.DomFuncionalidadeModuloIT funcionalidade, String tituloPopup)
        {
            try
            {
                // Hashtable.Add throws on a repeated key, so each parameter name must appear once;
                // a null Id value is accepted.
                Hashtable dadosAdicionais = new Hashtable();
                dadosAdicionais.Add("Sigla", SiglaModulo);
                dadosAdicionais.Add("Func", ((int)funcionalidade).ToString());
                dadosAdicionais.Add("Id1", Request.QueryString["Id"]);
                dadosAdicionais.Add("Titulo", tituloPopup);
                dadosAdicionais.Add("GeraPostBackVolta", "n");

                // The parameters become the URL of the ControleAcesso audit query page, which
                // PopUpModalDX then shows inside popUp.
                PopUpModalDX.CriarPopupModal(popUp, 450, 770, true, true, PopupVerticalAlign.WindowCenter, "Histórico", Utilitarios.RedirecionarOutroModulo("/ControleAcesso/WebForms/Auditoria/ConsAuditoria.aspx", AcoesPagina.Consultar, dadosAdicionais));
            }
            catch (Exception ex)
            {
                Utilitarios.Alerta(txtCodigo, Utilitarios.MensagemErro(ex));
            }
        }

        #endregion
        #endregion
    }
}
