/*
 * Edits a caixa coleta record in include, change or view mode, chosen from the page action on the
 * first load, and saves it through ITGCAIXACOLETA.Gravar. In change and view modes it fills its
 * controls from the row in DadosPesquisa whose IDCAIXACOL matches the Id query parameter. After a
 * save it either returns to ConsItgCaixaColeta with Retornar, carrying Id so that page can refocus
 * the row, or reopens itself blank in include mode. The history button opens an audit popup from
 * the ControleAcesso module for the current Id.
 */
using System;
using System.Collections;
using System.Web.UI;
using DevExpress.Web;
using Utils.Classes;
using Integrador.Classes.ItgCaixaColeta;
using ControleAcesso.Classes.DominioCA;

namespace Integrador.WebForms.ItgCaixaColeta
{
    public partial class CadItgCaixaColeta : CadastroBase
    {
        public const string PaginaConsulta = "/WebForms/ItgCaixaColeta/ConsItgCaixaColeta.aspx";

        /// <summary>
        /// Key parsed from the Id query parameter in change and view modes; stays 0 otherwise.
        /// </summary>
        private decimal codigo = 0;

        #region Events
        protected void Page_Load(object sender, EventArgs e)
        {
            #region CONFIGURAÇÕES GERAL
            // Mode setup runs only on the first load, so postbacks keep the posted values; any
            // action other than Alterar or Visualizar, including none, opens for inclusion.
            if (!IsPostBack)
            {
                if (Utilitarios.GetAcao() == AcoesPagina.Alterar)                    PreparaAlteracao();
                else if (Utilitarios.GetAcao() == AcoesPagina.Visualizar)            PreparaVisualizacao();
                else                                                                 PreparaInclusao();

                ScriptManager.GetCurrent(Page).SetFocus(txtIdEmpresa);
            }
            #endregion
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
            // Id goes back only when present, letting the consultation page refocus that row;
            // without it the grid focuses its first row.
            if (Request.QueryString["Id"] != null)
                Response.Redirect(Utilitarios.Redirecionar(PaginaConsulta, AcoesPagina.Retornar, "Id", Request.QueryString["Id"]));
            else
                Response.Redirect(Utilitarios.Redirecionar(PaginaConsulta, AcoesPagina.Retornar, null));
        }

        protected void btnHistorico_Click(object sender, EventArgs e)
        {
            ChamaPopupHistorico(DomFuncionalidadeModuloIT.ITG_CAD_CAIXA_COLETA, "Caixas");
        }
        #endregion

        #region Methods
        private void PreparaAlteracao()
        {
            try
            {
                (Master as Library.MasterPages.Cadastro).Titulo = "Alterar Caixa Coleta";
                
                // A missing Id becomes 0, since Convert.ToDecimal returns 0 for null, and a
                // non-numeric one throws FormatException, which the catch turns into an alert.
                codigo = Convert.ToDecimal(Request.QueryString["Id"]);

                // DadosPesquisa must hold an ITGCAIXACOLETADataTable here; FindByIDCAIXACOL
                // returns null when no row has this key.
                DsITGCAIXACOLETA.ITGCAIXACOLETARow itgCaixaColetaRow = ((DsITGCAIXACOLETA.ITGCAIXACOLETADataTable)this.DadosPesquisa).FindByIDCAIXACOL(codigo);

                Utilitarios.PreparaAlteracao(Page, itgCaixaColetaRow);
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
                (Master as Library.MasterPages.Cadastro).Titulo = "Incluir Caixa Coleta";

                Utilitarios.PreparaInclusao(Page);

                // No record exists yet, so there is no Id to give the history popup.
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
                (Master as Library.MasterPages.Cadastro).Titulo = "Visualizar Caixa Coleta";
                
                codigo = Convert.ToDecimal(Request.QueryString["Id"]);

                DsITGCAIXACOLETA.ITGCAIXACOLETARow itgCaixaRow = ((DsITGCAIXACOLETA.ITGCAIXACOLETADataTable)this.DadosPesquisa).FindByIDCAIXACOL(codigo);

                //Preenche os campos do popup de visualizar, carrega as abas, desabilita os campos, desabilita os botões salvar e cria botão fechar
                Utilitarios.PreparaVisualizacao(Page, itgCaixaRow);

                // View mode leaves only close and history usable.
                btnSalvarFechar.Enabled = false;
                btnSalvarNovo.Enabled = false;
            }
            catch (Exception ex)
            {
                Utilitarios.Alerta(txtCodigo, Utilitarios.MensagemErro(ex));
            }
        }

        //Salva as informações na tela pelo BD.
         private void Salvar(bool fechar)
        {
            try
            {
                string msg = string.Empty;

                ITGCAIXACOLETA itgCaixaColetaBD = new ITGCAIXACOLETA();

                itgCaixaColetaBD.Gravar(Page, IdEmpresaLogada.ToString(), IdUsuarioLogado.ToString(), SiglaModulo, Utilitarios.GetAcao(), ref msg);
               
                // Gravar reports problems through msg; a non-empty message stops here and the user
                // stays on the page with the data entered.
                if (msg != string.Empty)
                {
                    Utilitarios.Alerta(txtCodigo, msg);
                    return;
                }
            }
            catch (Exception ex)
            {
                Utilitarios.Alerta(txtCodigo, Utilitarios.MensagemErro(ex));
                return;
            }

            // The redirects sit after the try block, so its catch never sees the
            // ThreadAbortException that Response.Redirect(string) raises to end the request.
            if (fechar)
            {
                (Master as Library.MasterPages.Cadastro).Salvo = null;

                if (Request.QueryString["Id"] != null)
                    Response.Redirect(Utilitarios.Redirecionar(PaginaConsulta, AcoesPagina.Retornar, "Id", Request.QueryString["Id"]));
                else
                    Response.Redirect(Utilitarios.Redirecionar(PaginaConsulta, AcoesPagina.Retornar, null));
            }
            else
            {
                (Master as Library.MasterPages.Cadastro).Salvo = true;

                // Save-and-new reloads this same path in Incluir mode without Id, so the next
                // record starts blank.
                Response.Redirect( Utilitarios.Redirecionar(Page.Request.Path, AcoesPagina.Incluir, null));
            }
        }

        private void ChamaPopupHistorico(DomFuncionalidadeModuloIT funcionalidade, string tituloPopup)
        {
            try
            {
                Hashtable parametros = new Hashtable();

                parametros.Add("Sigla", SiglaModulo);
                // Func carries the enum value's hash code as text, and Id1 the current record's
                // Id.
                parametros.Add("Func", funcionalidade.GetHashCode().ToString());
                parametros.Add("Id1", Request.QueryString["Id"]);
                parametros.Add("Titulo", tituloPopup);
                parametros.Add("GeraPostBackVolta", "n");

                // The audit page belongs to another module, so its URL comes from
                // RedirecionarOutroModulo with the parameters above.
                Lib.PopUpModalDX.CriarPopupModal(popUp, 450, 770, true, true, DevExpress.Web.PopupVerticalAlign.WindowCenter, "Histórico", Utilitarios.RedirecionarOutroModulo("/ControleAcesso/WebForms/Auditoria/ConsAuditoria.aspx", AcoesPagina.Retornar, parametros));
            }
            catch (Exception ex)
            {
                Utilitarios.Alerta(txtCodigo, Utilitarios.MensagemErro(ex));
            }
        }
        #endregion
    }
}
