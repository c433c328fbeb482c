using System;
using System.Text;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Integrador.Classes;
using Integrador.Library.UserControls;

namespace Integrador.Library.MasterPages
{
    /// <summary>
    /// Master page for entry forms; it shows the logged-in user and a timed banner after a save.
    /// </summary>
    public class Cadastro : MasterPage
    {
        private const string Modulo = "IT";

        protected HtmlHead Head1;
        protected HtmlForm form1;
        protected ScriptManager ScriptManager1;
        protected UpdatePanel UpdatePanel1;
        protected UCMenuDevExpress UCMenuDevExpress1;
        protected Label lblTituloPagina;
        protected Literal ltrAlertaTemporario;
        protected ContentPlaceHolder ContentCampos;
        protected ContentPlaceHolder ContentToolBar;
        protected Label lblInfLogin;
        protected UpdateProgress upProgress;

        public string Titulo
        {
            set { lblTituloPagina.Text = value; }
            get { return lblTituloPagina.Text; }
        }

        public ScriptManager SCRIPTMANAGER
        {
            set { ScriptManager1 = value; }
            get { return ScriptManager1; }
        }

        //Retorna o Componente Literal da Master Page para os filhos
        public Literal LiteralControl
        {
            set { ltrAlertaTemporario = value; }
            get { return ltrAlertaTemporario; }
        }

        /// <summary>
        /// A tri-state flag kept in the session: null means nothing to report, true means saved,
        /// false means error. It survives a redirect until it is read.
        /// </summary>
        public bool? Salvo
        {
            set { Session["registroSalvo"] = value; }
            get { return (bool?)Session["registroSalvo"]; }
        }

        /// <summary>
        /// Base path of the application with a trailing slash, cached per session. Example:
        /// ApplicationPath "/Integrador" gives "/Integrador/", and the root "/" stays "/".
        /// </summary>
        public string Pasta_ROOT
        {
            get
            {
                if (Session["PASTA_ROOT"] == null)
                {
                    Session.Add("PASTA_ROOT", "/");
                    if (Request.ApplicationPath.Length > 1)
                    {
                        Session.Add("PASTA_ROOT", Request.ApplicationPath + "/");
                    }
                }

                return Convert.ToString(Session["PASTA_ROOT"]);
            }
            // The assigned value is ignored; the setter only recomputes the path from the request.
            set
            {
                Session.Add("PASTA_ROOT", "/");
                if (Request.ApplicationPath.Length > 1)
                {
                    Session.Add("PASTA_ROOT", Request.ApplicationPath + "/");
                }
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Throws if the user name is not in the session, so pages using this master need a
            // login.
            lblInfLogin.Text = "Usuário Logado: " + SessionsRep.GetSession(Page, Sessoes.NomeUsuario_Logado).ToString();
        }
        protected override void OnPreRender(EventArgs e)
        {
            this.Page.ClientScript.RegisterClientScriptInclude(
                  this.Page.GetType(),
                  "MaskManagement",
                  Pasta_ROOT + "Library/Javascripts/MaskManagement.js");

            // Runs in PreRender so that a Salvo value set during the click events of this request
            // is already visible.
            MensagemStatusSalvar();
        }

        #region Metodos
        /// <summary>
        /// Exibe uma mensagem se o salvar deu certo.
        /// </summary>
        private void MensagemStatusSalvar()
        {
            // Shows the banner at most once per save, because Salvo is cleared afterwards.
            if (this.Salvo != null)
            {
                if ((bool)Salvo) //sucesso
                {
                    AlertaTemporizado(
                        this.ltrAlertaTemporario,
                        "Registro Salvo com Sucesso !",
                        3, true);
                }
                else    //erro
                {
                    AlertaTemporizado(
                        this.ltrAlertaTemporario,
                        "Ocorreu um Erro na Confirmação !",
                        3, false);
                }
            }
            else
            {
                // Clears any banner left over from an earlier request.
                ltrAlertaTemporario.Text = string.Empty;
            }

            // Resets the flag so that the next request shows no message again.
            Salvo = null;
        }

        /// <summary>
        /// Exibe um Div contendo uma Mensagem por X segundos
        /// </summary>
        /// <param name="literal">Literal da Pagina Atual.</param>
        /// <param name="mensagem">Mensagem a ser exibida.</param>
        /// <param name="segundos">Duração da Exibição.</param>
        public static void AlertaTemporizado(
            Literal literal,
            string mensagem,
            int segundos,
            bool sucesso)
        {
            //Cria o estilo da Mensagem a ser exibida
            StringBuilder style = new StringBuilder();

            style.Append("font-family: Tahoma; ");
            style.Append("font-size: 11px; ");
            style.Append("font-weight: bold; ");
            style.Append("visibility: visible; ");
            style.Append("height: 20px; ");
            style.Append("padding-top: 5px; ");
            style.Append("padding-right: 10px; ");
            style.Append("padding-left: 10px; ");
            style.Append("width: 170px; ");

            // Yellow background for success; dark red with white text for an error.
            if (sucesso)
                style.Append("background-color: #FFCC33;");
            else
            {
                style.Append("background-color: #990000; ");
                style.Append("color: #ffffff; ");
            }

            //cria o código HTML, utilizando o estilo anterior
            string strHTML = string.Format("<div id='divAlertaTemporario' style='{1}'>{0}</div>", mensagem, style);

            //Seta o Conteudo do Componente que irá apresentar a Mensagem.
            literal.Text = strHTML;

            //Cria o Script a ser executado, para que o Literal(Label) desapareça após X segundos.
            string strScript = "function FecharDivAlerta()" + //Função do JavaScript 
                               "{ " + //Início da Função
                               //Ocultando o Componente pelo ID
                               "document.getElementById('divAlertaTemporario').style.visibility = 'hidden';" +
                               "} " + //Fim da Função
                               //Seta o Tempo em que o div ficará aberto. É passado Segundos para Milisegundos.
                               string.Format("window.setTimeout(FecharDivAlerta, {0});", segundos * 1000);

            //Registra um Bloco de Script que será executado quando a página carregar.
            literal.Page.ClientScript.RegisterStartupScript(
                 literal.Page.GetType(),
                 "AlertaSalvoSucesso",
                 strScript,
                 true);
        }
        #endregion
    }
}
