using System;
using Configuracoes.Classes.Mensagem;
using DevExpress.Web;
using Integrador.Classes;
using Utils.Classes;

namespace Integrador.WebForms.MensagemUsuario
{
    /// <summary>
    /// Inbox of the signed-in user: the unread messages of the module (subject, date); the chosen one opens in
    /// PopUpVisualizaMensagem.aspx, which records it read.
    /// </summary>
    public partial class ConsMensagemUsuario : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                if (!IsPostBack)
                {
                    ((Integrador.Library.MasterPages.PopUp)Master).Titulo = "Caixa de Entrada";
                }

                // The list is read anew on every load, so a message read in the pop-up leaves it.
                Bind();
            }
            catch (Exception erro)
            {
                Utilitarios.Alerta(btnVisualizar, Utilitarios.MensagemErro(erro));
            }
        }

        protected void btnVisualizar_Click(object sender, EventArgs e)
        {
            if (grdConsulta.FocusedRowIndex != -1)
            {
                Lib.PopUpModalDX.CriarPopupModal(popUp, 400, 600, true, true, PopupVerticalAlign.WindowCenter, "Visualizar Mensagem",
                    Utilitarios.Redirecionar("/WebForms/PopUp/PopUpVisualizaMensagem.aspx", AcoesPagina.Visualizar, "idMensagem", grdConsulta.GetDataRow(grdConsulta.FocusedRowIndex)["IDMENSAGEM"].ToString()));
            }
            else
                Utilitarios.Alerta(btnVisualizar, "Selecione na lista a mensagem que deseja visualizar!");
        }

        private void Bind()
        {
            MENSAGEM msg = new MENSAGEM();
            DsMENSAGEM.MENSAGEMDataTable dtDados = msg.GetMensagemDestUsuario(decimal.Parse(SessionsRep.GetSession(this.Page, Sessoes.IdUsuario_Logado).ToString()), SessionsRep.GetSession(this.Page, Sessoes.Sigla_Modulo).ToString());

            grdConsulta.DataSource = dtDados;
            grdConsulta.DataBind();

            btnVisualizar.Enabled = dtDados.Rows.Count > 0;
        }
    }
}
