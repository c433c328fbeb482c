using System;
using System.Web;
using System.Web.UI;
using Configuracoes.Classes.Mensagem;
using Integrador.Classes;
using Utils.Classes;

namespace Integrador.WebForms.PopUp
{
    /// <summary>
    /// One message of the signed-in user (subject, date, text), opened from the inbox or by the start page; opening
    /// it records it read for the user.
    /// </summary>
    public partial class PopUpVisualizaMensagem : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                if (!IsPostBack)
                {
                    ((Integrador.Library.MasterPages.PopUp)Master).Titulo = "Visualizar Mensagem";
                    PreparaForm(decimal.Parse(Request.QueryString["idMensagem"]));
                }
            }
            catch (Exception erro)
            {
                Utilitarios.Alerta(btnVoltar, Utilitarios.MensagemErro(erro));
            }
        }

        protected void btnVoltar_Click(object sender, EventArgs e)
        {
            // The page that opened the pop-up (start page or inbox) is loaded anew, without the message read.
            string scriptCode = @"
                function Retorno() 
                {  
                    window.parent.location.href = window.parent.location.href;
                }; 
                Retorno();";

            ScriptManager.RegisterStartupScript(this, this.GetType(), "Retorno_" + this.ClientID, scriptCode, true);
        }

        private void PreparaForm(decimal idMensagem)
        {
            decimal idUsuario = decimal.Parse(SessionsRep.GetSession(this.Page, Sessoes.IdUsuario_Logado).ToString());
            MENSAGEM msg = new MENSAGEM();
            DsMENSAGEM.MENSAGEMDataTable dt = msg.GetMensagemDestFindByIdMensagem(idMensagem, idUsuario);

            if (dt.Rows.Count == 0)
            {
                Utilitarios.Alerta(btnVoltar, "Mensagem não encontrada!");
                return;
            }

            lblAssunto.Text = HttpUtility.HtmlEncode(dt.Rows[0]["ASSUNTO"].ToString());
            lblData.Text = ((DateTime)dt.Rows[0]["DATAENVIO"]).ToString("dd/MM/yyyy HH:mm");
            lblTexto.Text = HttpUtility.HtmlEncode(dt.Rows[0]["TEXTO"].ToString()).Replace("\n", "<br />");

            msg.GravarLeitura(idMensagem, idUsuario);

            // The start page keeps the unread messages in the session: read them anew, so it no longer opens this one.
            SessionsRep.AddSession(this.Page, Sessoes.Mensagem_Usuario, msg.GetMensagemDestUsuario(idUsuario, SessionsRep.GetSession(this.Page, Sessoes.Sigla_Modulo).ToString()));
        }
    }
}
