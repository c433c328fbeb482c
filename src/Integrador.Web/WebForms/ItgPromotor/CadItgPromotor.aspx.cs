using System;

using Utils.Classes;

using System.Collections;

using System.Web.UI;

using Utils.Controls;
using Integrador.Library.MasterPages;
using System.Web.UI.WebControls;
using Integrador.Classes.ItgPromotor;
using Lib;
using ControleAcesso.Classes.DominioCA;

namespace Integrador.WebForms.ItgPromotor
{
    public partial class CadItgPromotor : CadastroBase
    {
        #region Constantes Público

        /// <summary>
        /// Consultation page this form returns to, either after saving and closing or when the user
        /// closes without saving.
        /// </summary>
        public const string PaginaConsulta = "/WebForms/ItgPromotor/ConsItgPromotor.aspx";
        #endregion

        #region Campos Locais

        /// <summary>
        /// Key taken from the "Id" query string in alteration and view modes. It stays 0 on
        /// inclusion and is not kept across postbacks.
        /// </summary>
        decimal codigo = 0;

        #endregion

        #region Eventos Form

        /// <summary>
        /// Evento do carregamento da página web
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Only the first load picks the mode from the page action. On postbacks the controls
            // keep their values and the button handlers decide what happens.
            if (!IsPostBack)
            {
                #region Carrega Página

                //Verifica de estamos em alteração
                if (Utilitarios.GetAcao() == AcoesPagina.Update)
                    PreparaAlteracao();
                //Verifica de estamos em visualização
                else if (Utilitarios.GetAcao() == AcoesPagina.View)
                    PreparaVisualizacao();
                //Verifica de estamos em inclusão
                else
                    PreparaInclusao();

                //marcando o foco na primeira caixa de texto
                ScriptManager.GetCurrent(Page).SetFocus(txtDescricao);

                #endregion
            }
        }

        /// <summary>
        /// Evento do click do botão btnSalvarNovo
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnSalvarNovo_Click(object sender, EventArgs e)
        {
            #region Chama método para salvar

            // false keeps the user on this form in inclusion mode after a successful save, so
            // another record can be entered.
            Salvar(false);

            #endregion
        }

        /// <summary>
        /// Evento do botão clico do btnSalvarFechar
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnSalvarFechar_Click(object sender, EventArgs e)
        {
            #region Chama método de salvar e fechar

            // true returns to the consultation page after a successful save.
            Salvar(true);

            #endregion
        }

        /// <summary>
        /// Evento do click do botão btnFechar
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnFechar_Click(object sender, EventArgs e)
        {
            #region Redireciona para página de consulta

            // Sending the Id back lets the consultation page focus the same row again. Without an
            // Id the grid goes back to the first row.
            if (Request.QueryString["Id"] != null)
                Response.Redirect(Utilitarios.Redirecionar(PaginaConsulta, AcoesPagina.Pesquisar, "Id", Request.QueryString["Id"]));
            else
                Response.Redirect(Utilitarios.Redirecionar(PaginaConsulta, AcoesPagina.Pesquisar));

            #endregion
        }

        /// <summary>
        /// Evento do botão click do btnHistorico
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnHistorico_Click(object sender, EventArgs e)
        {
            #region Chama Popup com o Histórico

            //CHAMANDO A POPUP
            ChamaPopupHistorico(DomFuncionalidadeModuloIT.Promotores, "Promotores");

            #endregion
        }
        #endregion

        #region Métodos Locais

        /// <summary>
        /// Método responsável por preparar a tela para alteração
        /// </summary>
        private void PreparaAlteracao()
        {
            // The record is read from DadosPesquisa, the data table the consultation page loaded,
            // and not from the database. If that table is missing or has no row for the Id, the
            // failure is shown as an alert.
            try
            {
                #region Busca Registro e preenche dados na tela

                //Define o título da página
                (Page.Master as Cadastro).Titulo = "Alterar Promotor";

                //recupera codigo
                this.codigo = Convert.ToDecimal(Request.QueryString["Id"]);

                //busca dados no dataset da consulta
                DsITGPROMOTOR.ITGPROMOTORRow linha = (DadosPesquisa as DsITGPROMOTOR.ITGPROMOTORDataTable).FindByIDPROMOTOR(codigo);

                //Preparando para a alteração dos dados
                Utilitarios.PreparaAlteracao(Page, linha);

                #endregion
            }
            catch (Exception e)
            {
                // Errors are shown next to txtCodigo and the page still renders, so the form may
                // show partly filled fields.
                Utilitarios.Alerta(txtCodigo, Utilitarios.MensagemErro(e));
            }
        }

        /// <summary>
        /// Método responsável por preparar a tela para inclusão
        /// </summary>
        private void PreparaInclusao()
        {
            #region Preparando a tela para inclusão

            // The logged user id is written into txtIdUsuarioCad before the save so that Gravar
            // reads it from the page with the other fields.
            try
            {
                //Define o título da página
                (Page.Master as Cadastro).Titulo = "Incluir Promotor";

                //Prepara os controles para inclusão
                Utilitarios.PreparaInclusao(Page);

                //Preenche campo IdUsuarioCad com o Usuario logado
                txtIdUsuarioCad.Text = this.IdUsuarioLogado.ToString();

                // desabilitando o botão histórico
                btnHistorico.Enabled = false;
            }
            catch (Exception e)
            {
                // A failure here leaves the page title and controls as they were before this
                // method ran.
                Utilitarios.Alerta(txtCodigo, Utilitarios.MensagemErro(e));
            }

            #endregion
        }

        /// <summary>
        /// Método responsável por preparar a tela para visualização
        /// </summary>
        private void PreparaVisualizacao()
        {
            #region Preparando a tela para visualização

            // View mode reuses the same lookup as alteration and only turns off the save buttons
            // afterwards. btnHistorico stays enabled so the audit history can still be opened.
            try
            {
                //Define o título da página
                (Page.Master as Cadastro).Titulo = "Visualizar Promotor";

                //recupera codigo
                this.codigo = Convert.ToDecimal(Request.QueryString["Id"]);

                //busca dados no dataset da consulta
                DsITGPROMOTOR.ITGPROMOTORRow linha = (DadosPesquisa as DsITGPROMOTOR.ITGPROMOTORDataTable).FindByIDPROMOTOR(codigo);

                //Preenchendo na tela os dados para visualizar
                Utilitarios.PreparaVisualizacao(Page, linha);

                // desabilitando os botoões
                btnSalvarFechar.Enabled = false;
                // Closing stays available so the user can return to the consultation page.
                btnSalvarNovo.Enabled = false;
            }
            catch (Exception e)
            {
                // A missing row or an "Id" that is not a number ends up here as an alert.
                Utilitarios.Alerta(txtCodigo, Utilitarios.MensagemErro(e));
            }

            #endregion
        }

        /// <summary>
        /// Método responsável por salvar as alterações da tela
        /// </summary>
        /// <param name="fechar">Indica se a tela deve ser fechada ou não</param>
        private void Salvar(bool fechar)
        {
            #region Salvar Dados dos Controles na Base de Dados

            // Gravar reads the field values from the Page controls. Validation problems come back
            // in mensagens, while unexpected failures throw an exception.
            try
            {
                //Declarando variável para mensagens
                string mensagens = string.Empty;

                //Instancia classe da página para poder salvar
                ITGPROMOTOR itgpromotor = new ITGPROMOTOR();

                //Salva os dados no banco de dados
                itgpromotor.Gravar(Page, this.IdEmpresaLogada.ToString(), this.IdUsuarioLogado.ToString(), this.SiglaModulo, Utilitarios.GetAcao(), ref mensagens);

                //Verificando se ocorreu erro ao inserir dados
                if (mensagens != string.Empty)
                {
                    //Emite mensagem de alerta para o usuario
                    Utilitarios.Alerta(txtCodigo, mensagens);

                    // Returning here skips the redirect, so the user keeps the typed values and
                    // can correct them.
                    return;
                }
            }
            catch (Exception e)
            {
                //Emite mensagem de alerta para o usuario
                Utilitarios.Alerta(txtCodigo, Utilitarios.MensagemErro(e));

                // The same rule applies to exceptions: there is no redirect, and the entered data
                // stays on screen.
                return;
            }

            #endregion

            // This point is reached only when mensagens is empty and nothing was thrown.
            if (fechar)
            {
                //Redireciona para página de consulta
                (Page.Master as Cadastro).Salvo = null;

                // The Id exists only when the form was opened in alteration or view mode. The
                // consultation page uses it to focus the row again.
                if (Request.QueryString["Id"] != null)
                    Response.Redirect(Utilitarios.Redirecionar(PaginaConsulta, AcoesPagina.Pesquisar, "Id", Request.QueryString["Id"]));
                else
                    Response.Redirect(Utilitarios.Redirecionar(PaginaConsulta, AcoesPagina.Pesquisar));
            }
            else
            {
                (Page.Master as Cadastro).Salvo = true;
                // Salvo = true set just above tells the master page that a save succeeded before
                // the form reopens empty for inclusion.
                Response.Redirect(Utilitarios.Redirecionar(Page.Request.Path, AcoesPagina.Insert));
            }
        }

        /// <summary>
        /// Chama a popup do histórico dos registros do cadastro do Histórico
        /// </summary>
        /// <param name="funcionalidade">Qual a funcionalidade que quer consultar</param>
        /// <param name="tituloPopup">Titulo da Popup</param>
        private void ChamaPopupHistorico(DomFuncionalidadeModuloIT funcionalidade, string tituloPopup)
        {
            // Failures here only show an alert; the popup is not opened.
            try
            {
                // DECLARANDO E CARREGANDO HASTABLE PARA A EXECUÇÃO DA PÁGINAS
                Hashtable parametros = new Hashtable();
                parametros.Add("Sigla", this.SiglaModulo);
                // The audit page receives the numeric value of the enum member as the
                // functionality code.
                parametros.Add("Func", funcionalidade.GetHashCode().ToString());
                // This is null when the form is in inclusion mode. That is why PreparaInclusao
                // disables btnHistorico.
                parametros.Add("Id1", Request.QueryString["Id"]);
                parametros.Add("Titulo", tituloPopup);
                // "n" asks the audit page not to cause a postback on this page when the popup
                // closes.
                parametros.Add("GeraPostBackVolta", "n");

                // CHAMANDO POPUP
                PopUpModalDX.CriarPopupModal(popUp, 450, 770, true, true,
                  DevExpress.Web.PopupVerticalAlign.WindowCenter, "Histórico",
                  Utilitarios.RedirecionarOutroModulo("/ControleAcesso/WebForms/Auditoria/ConsAuditoria.aspx", AcoesPagina.Pesquisar, parametros));

            }
            catch (Exception e)
            {
                //Emite mensagem de alerta para o usuario
                Utilitarios.Alerta(txtCodigo, Utilitarios.MensagemErro(e));
            }
        }
        #endregion
    }
}
