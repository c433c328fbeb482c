/*
 * Pop-up page showing the Det3 detail rows of one integration request whose id comes from the Id
 * query value. On the first request it reads the request header and acts on its SITUACAO: it
 * either loads the detail rows into ViewState and binds the grid, or shows the stored error text.
 * Postbacks rebind from that ViewState copy. The download button streams a .REM file named from
 * the first detail row, and the back button hides the parent window's popUp control.
 */
using System;
using System.Configuration;
using System.Web.UI;
using Integrador.Classes.ItgSolicitacaoDet3;
using Integrador.Library.MasterPages;
using Utils.Classes;

namespace Integrador.WebForms.PopUp
{
    public partial class PopUpDetalheSolicitacaoDet3 : System.Web.UI.Page
    {
        /// <summary>
        /// Kept in ViewState so postbacks reuse the id parsed on the first request.
        /// </summary>
        private decimal codigo
        {
            get { return (decimal)Utilitarios.GetViewState(ViewState, "codigo", false, null); }
            set { Utilitarios.AddViewState(ViewState, "codigo", value); }
        }

        /// <summary>
        /// Stored in ViewState so postbacks rebind without querying, and so Baixar can read the
        /// first row. It stays null unless SITUACAO was 3.
        /// </summary>
        private DsITGSOLICITACAODET3.ITGSOLICITACAODET3_CONSULTADataTable dtDados
        {
            get { return (DsITGSOLICITACAODET3.ITGSOLICITACAODET3_CONSULTADataTable)Utilitarios.GetViewState(ViewState, "dtDados", false, null); }
            set { Utilitarios.AddViewState(ViewState, "dtDados", value); }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                if (!IsPostBack)
                {
                    ((Integrador.Library.MasterPages.PopUp)Master).Titulo = "Detalhe da Solicitação";
                    // Parse throws for a missing or non-numeric Id; the catch below shows it as an
                    // alert.
                    codigo = decimal.Parse(Request.QueryString["Id"]);
                    PreparaForm();
                }
                else
                {
                    // The grid's data source is assigned per request, so each postback sets it
                    // again from ViewState.
                    Bind();
                }

                // Makes btnBaixar do a full postback, because Baixar writes a file into the
                // response.
                ScriptManager.GetCurrent(this).RegisterPostBackControl(btnBaixar);
            }
            catch (Exception erro)
            {
                Utilitarios.Alerta(btnBaixar, Utilitarios.MensagemErro(erro));
            }
        }

        protected void btnBaixar_Click(object sender, EventArgs e)
        {
            Baixar();
        }

        protected void btnVoltar_Click(object sender, EventArgs e)
        {
            string scriptCode = @"
                function Retorno() 
                {  
                    window.parent.popUp.Hide();
                }; 
                Retorno();";

            // Hides the popUp object of the parent window hosting this page; the key includes
            // ClientID.
            ScriptManager.RegisterStartupScript(this, this.GetType(), "Retorno_" + this.ClientID, scriptCode, true);
        }

        private void PreparaForm()
        {
            try
            {
                Integrador.Classes.ItgSolicitacao.ITGSOLICITACAO itgSol = new Integrador.Classes.ItgSolicitacao.ITGSOLICITACAO();
                var itgSolReg = itgSol.GetItgSolicitacaoFindByIdSolicitacao(codigo.ToString(), null, ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString);

                // Only SITUACAO 3 and 4 change the controls; other values leave the markup state
                // and a null dtDados.
                if (itgSolReg.SITUACAO == 3)
                {
                    Integrador.Classes.ItgSolicitacaoDet3.ITGSOLICITACAODET3 itgDet3 = new Integrador.Classes.ItgSolicitacaoDet3.ITGSOLICITACAODET3();

                    // Unlike the header lookup, this query takes the connection string explicitly.
                    dtDados = itgDet3.GetItgSolicitacaoDet3(itgSolReg.IDSOLICITACAO.ToString(), ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString);

                    Bind();

                    lblDescErro.Visible = false;
                    lblTituloDescErro.Visible = false;
                    grdConsulta.Visible = true;
                    btnBaixar.Visible = true;
                }
                else if (itgSolReg.SITUACAO == 4)
                {
                    lblDescErro.Text = itgSolReg.DESCERRO.ToString();
                    lblDescErro.Visible = true;
                    lblTituloDescErro.Visible = true;
                    grdConsulta.Visible = false;
                    btnBaixar.Visible = false;
                }
            }
            catch (Exception eERRO)
            {
                // Rethrown with the message only, for the alert in Page_Load.
                throw new Exception(eERRO.Message);
            }
        }

        private void Bind()
        {
            try
            {
                // SEQLINHA must be unique per row, as the grid identifies rows by this key.
                grdConsulta.KeyFieldName = "SEQLINHA";
                grdConsulta.DataSource = dtDados;
                grdConsulta.DataBind();

                // Desabilitando Botão de Baixar se não há Itens
                btnBaixar.Enabled = ((dtDados != null) && (dtDados.Rows.Count > 0));
            }
            catch (Exception eERRO)
            {
                Utilitarios.Alerta(btnBaixar, Utilitarios.MensagemErro(eERRO));
            }
        }

        /// <summary>
        /// Builds the file name from the first detail row rather than the header, so it needs
        /// dtDados with at least one row; Bind disables the button when the table is empty.
        /// </summary>
        private void Baixar()
        {
            try
            {
                // Compondo Nome o Arquivo
                // CBDDMMYY01.REM
                var strPathFile = AppDomain.CurrentDomain.BaseDirectory + @"\Library\Arquivos\" + dtDados[0].IDSOLICITACAO.ToString() + @"\CB" + dtDados[0].DATAARQUIVO.ToString("dd") + dtDados[0].DATAARQUIVO.ToString("MM") + dtDados[0].DATAARQUIVO.ToString("yy") + "01.REM";

                // Day 5 of month 3 in DATAARQUIVO gives CB0503, then the two-digit year and
                // 01.REM, in the folder named after IDSOLICITACAO. A missing file makes Length
                // throw, and the catch shows an alert.
                System.IO.FileInfo pFile = new System.IO.FileInfo(strPathFile);
                Response.Clear();
                Response.AddHeader("Content-Disposition", "attachment; filename=" + pFile.Name);
                Response.AddHeader("Content-Lenght", pFile.Length.ToString());
                Response.ContentType = "application/octet-stream";
                Response.WriteFile(pFile.FullName);
                // Ends the response after the file, so no page markup follows the download.
                Response.End();
            }
            catch (Exception eERRO)
            {
                Utilitarios.Alerta(btnBaixar, Utilitarios.MensagemErro(eERRO));
            }
        }
    }
}
