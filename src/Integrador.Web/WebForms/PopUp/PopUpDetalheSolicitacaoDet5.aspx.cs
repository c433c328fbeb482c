/*
 * Shows one request's detail in a pop-up, working from the Id in the query string. On the first
 * load the Id is stored in ViewState and PreparaForm loads the request by that Id. It then either
 * fetches the request's lines into dtDados and binds the grid, or shows the stored error text.
 * Later postbacks only call Bind, which takes the lines from the ViewState copy and does not query
 * the database again. Back closes the pop-up through the parent page's popUp control.
 */
using System;
using System.Configuration;
using System.Web.UI;
using Integrador.Classes.ItgSolicitacaoDet5;
using Utils.Classes;

namespace Integrador.WebForms.PopUp
{
    /// <summary>
    /// Detail of a layout 5 request (POS return file): its lines when the request is ready, its error
    /// otherwise. The file of this layout has no name in the module, so there is no download here.
    /// </summary>
    public partial class PopUpDetalheSolicitacaoDet5 : System.Web.UI.Page
    {
        /// <summary>
        /// Kept in ViewState so that the Id read on the first load survives postbacks; it is set
        /// only in the !IsPostBack branch.
        /// </summary>
        private decimal codigo
        {
            get { return (decimal)Utilitarios.GetViewState(ViewState, "codigo", false, null); }
            set { Utilitarios.AddViewState(ViewState, "codigo", value); }
        }

        /// <summary>
        /// The whole table is kept in ViewState so that postback binds need no database call; it is
        /// assigned only when the request's SITUACAO is 3.
        /// </summary>
        private DsITGSOLICITACAODET5.ITGSOLICITACAODET5_CONSULTADataTable dtDados
        {
            get { return (DsITGSOLICITACAODET5.ITGSOLICITACAODET5_CONSULTADataTable)Utilitarios.GetViewState(ViewState, "dtDados", false, null); }
            set { Utilitarios.AddViewState(ViewState, "dtDados", value); }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                if (!IsPostBack)
                {
                    ((Integrador.Library.MasterPages.PopUp)Master).Titulo = "Detalhe da Solicitação";
                    // A missing or non-numeric Id makes decimal.Parse throw, and the catch below
                    // shows that as an alert.
                    codigo = decimal.Parse(Request.QueryString["Id"]);
                    PreparaForm();
                }
                else
                {
                    // The grid gets its rows only from the bound table, so each postback binds it
                    // again from the ViewState copy.
                    Bind();
                }
            }
            catch (Exception erro)
            {
                Utilitarios.Alerta(btnVoltar, Utilitarios.MensagemErro(erro));
            }
        }

        protected void btnVoltar_Click(object sender, EventArgs e)
        {
            // Hides the parent window's popUp control, the one the opening page used to show this
            // page.
            string scriptCode = @"
                function Retorno() 
                {  
                    window.parent.popUp.Hide();
                }; 
                Retorno();";

            ScriptManager.RegisterStartupScript(this, this.GetType(), "Retorno_" + this.ClientID, scriptCode, true);
        }

        private void PreparaForm()
        {
            try
            {
                Integrador.Classes.ItgSolicitacao.ITGSOLICITACAO itgSol = new Integrador.Classes.ItgSolicitacao.ITGSOLICITACAO();
                // The lookup takes the request Id as a string and the connection string named
                // ConnectionString from the configuration.
                var itgSolReg = itgSol.GetItgSolicitacaoFindByIdSolicitacao(codigo.ToString(), null, ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString);

                // Only states 3 and 4 are handled; for any other SITUACAO nothing here changes,
                // and the labels and grid keep their markup settings.
                if (itgSolReg.SITUACAO == 3)
                {
                    ITGSOLICITACAODET5 itgDet5 = new ITGSOLICITACAODET5();

                    dtDados = itgDet5.GetItgSolicitacaoDet5(itgSolReg.IDSOLICITACAO.ToString(), ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString);

                    Bind();

                    lblDescErro.Visible = false;
                    lblTituloDescErro.Visible = false;
                    grdConsulta.Visible = true;
                }
                else if (itgSolReg.SITUACAO == 4)
                {
                    lblDescErro.Text = itgSolReg.DESCERRO.ToString();
                    lblDescErro.Visible = true;
                    lblTituloDescErro.Visible = true;
                    grdConsulta.Visible = false;
                }
            }
            catch (Exception eERRO)
            {
                // Only the message is passed on; Page_Load's catch turns it into the alert text.
                throw new Exception(eERRO.Message);
            }
        }

        private void Bind()
        {
            try
            {
                // SEQLINHA is the row key, set before DataBind so that the grid identifies each
                // line by it.
                grdConsulta.KeyFieldName = "SEQLINHA";
                grdConsulta.DataSource = dtDados;
                grdConsulta.DataBind();
            }
            catch (Exception eERRO)
            {
                // Bind reports its own errors as alerts instead of throwing, so PreparaForm still
                // sets the label and grid visibility after a failed bind.
                Utilitarios.Alerta(btnVoltar, Utilitarios.MensagemErro(eERRO));
            }
        }
    }
}
