/*
 * Drives the single-record form for ITGLOCALCONF entries, choosing insert, edit or view mode on
 * the first request from Utilitarios.GetAcao(). Edit and view find the row keyed by the Id query
 * value in DadosPesquisa and let Utilitarios fill the page. Insert mode also pre-fills the
 * registering user. Saving goes through Salvar and ITGLOCALCONF.Gravar, and the page redirects
 * only when Gravar returns no message. Close and Save-and-close both send the Consultar action to
 * ConsItgLocalConf. On that action the list page restores its stored filters, reruns the search
 * and, given the Id, moves its grid to that record.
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
using Integrador.Classes.ItgLocalConf;
using Integrador.Library.MasterPages;
using DevExpress.Web;
using ControleAcesso.Classes.DominioCA;
using Lib;

namespace Integrador.WebForms.ItgLocalConf
{
    public partial class CadItgLocalConf : CadastroBase
    {
        #region Constantes

        /// <summary>
        /// Every exit to the list goes here with the Consultar action, which ConsItgLocalConf's
        /// Page_Load answers by calling RecuperaFiltros and then Consultar.
        /// </summary>
        public const string PaginaConsulta = "/WebForms/ItgLocalConf/ConsItgLocalConf.aspx";

        #endregion

        #region Atributos

        /// <summary>
        /// Set from the Id query string in edit and view mode; it is 0 otherwise, and
        /// Convert.ToDecimal also gives 0 when Id is missing.
        /// </summary>
        decimal codigo = 0;

        #endregion

        #region Eventos

        protected void Page_Load(object sender, EventArgs e)
        {
            

            // Preparation runs only on the first request, so postbacks from the save buttons keep
            // the user's edits instead of reloading the row.
            if (!IsPostBack)
            {
                // Anything other than Alterar or Visualizar, including no action, prepares an
                // insert.
                if (Utilitarios.GetAcao() == AcoesPagina.Alterar)
                    PreparaAlteracao();
                else if (Utilitarios.GetAcao() == AcoesPagina.Visualizar)
                    PreparaVisualizacao();
                else
                    PreparaInclusao();

                ScriptManager.GetCurrent(this.Page).SetFocus(txtDescricao);    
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
            // Example: closing after editing Id 7 redirects with Consultar and Id=7. The list page
            // then reruns its saved search, and its OnPreRender focuses the row with key 7.
            if (Request.QueryString["Id"] != null)
                Response.Redirect(Utilitarios.Redirecionar(PaginaConsulta, AcoesPagina.Consultar, "Id", Request.QueryString["Id"]));
            else
                Response.Redirect(Utilitarios.Redirecionar(PaginaConsulta, AcoesPagina.Consultar));
        }

        protected void btnHistorico_Click(object sender, EventArgs e)
        {
            ChamaPopupHistorico(DomFuncionalidadeModuloIT.ItgLocalConferencia, "Locais de Conferência");
        }
        
        #endregion
        
        #region Métodos

        private void PreparaAlteracao()
        {
            try
            {
                ((Cadastro)this.Master).Titulo = "Alterar Local";
                // A non-numeric Id throws FormatException here, and the catch shows it as an
                // alert.
                codigo = Convert.ToDecimal(Request.QueryString["Id"]);

                // FindByIDLOCALCONF returns null when no row in DadosPesquisa has this key, and
                // that null is passed on to Utilitarios.PreparaAlteracao.
                DsITGLOCALCONF.ITGLOCALCONFRow DTR = (DsITGLOCALCONF.ITGLOCALCONFRow)(DadosPesquisa as DsITGLOCALCONF.ITGLOCALCONFDataTable).FindByIDLOCALCONF(codigo);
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
                ((Cadastro)this.Master).Titulo = "Incluir Local";
                Utilitarios.PreparaInclusao(Page);
                ((TextBoxUtils)txtIdUsuarioCad).Text = IdUsuarioLogado.ToString();
                // A record not yet saved has no Id for the audit query, so history is off in
                // insert mode.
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
                ((Cadastro)this.Master).Titulo = "Visualizar Local";
                codigo = Convert.ToDecimal(Request.QueryString["Id"]);

                DsITGLOCALCONF.ITGLOCALCONFRow DTR = (DsITGLOCALCONF.ITGLOCALCONFRow)(DadosPesquisa as DsITGLOCALCONF.ITGLOCALCONFDataTable).FindByIDLOCALCONF(codigo);
                Utilitarios.PreparaVisualizacao(Page, DTR);
                // View mode blocks both save buttons; only Close and History remain.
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
                // Gravar writes any validation message into this ref string; empty means the save
                // went through.
                string msgErro = String.Empty;

                ITGLOCALCONF itgLocalConf = new ITGLOCALCONF();
                itgLocalConf.Gravar(Page, IdEmpresaLogada.ToString(), IdUsuarioLogado.ToString(), SiglaModulo,
                                         Utilitarios.GetAcao(), ref msgErro);

                // On a message the method returns before redirecting, keeping the form and its
                // values on screen.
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

            // The redirects are outside the try so the ThreadAbortException raised by
            // Response.Redirect is not caught and reported as an error.
            if (fechar)
            {
                ((Cadastro)this.Master).Salvo = null;
                if (Request.QueryString["Id"] != null)
                    Response.Redirect(Utilitarios.Redirecionar(PaginaConsulta, AcoesPagina.Consultar, "Id", Request.QueryString["Id"]));
                else
                    Response.Redirect(Utilitarios.Redirecionar(PaginaConsulta, AcoesPagina.Consultar));
            }
            else
            {
                ((Cadastro)this.Master).Salvo = true;
                // Reopens this same page with Incluir, so the next load prepares a blank insert
                // form.
                Response.Redirect(Utilitarios.Redirecionar(this.Request.Path, AcoesPagina.Incluir));
            }
        }

        #region Auditoria

        private void ChamaPopupHistorico(ControleAcesso.Classes.DominioCA.DomFuncionalidadeModuloIT funcionalidade, String tituloPopup)
        {
            try
            {
                // Each key is added once; Hashtable.Add would throw on a duplicate, while a null
                // Id value is allowed.
                Hashtable dadosAdicionais = new Hashtable();
                dadosAdicionais.Add("Sigla", SiglaModulo);
                dadosAdicionais.Add("Func", ((int)funcionalidade).ToString());
                dadosAdicionais.Add("Id1", Request.QueryString["Id"]);
                dadosAdicionais.Add("Titulo", tituloPopup);
                dadosAdicionais.Add("GeraPostBackVolta", "n");

                // Opens the ControleAcesso audit query, built with these parameters, in the modal
                // popUp control.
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
