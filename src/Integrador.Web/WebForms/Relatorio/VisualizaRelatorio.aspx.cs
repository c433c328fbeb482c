/*
 * Report page that, on every request, reads a report name from session key XTRAREPORTS_CLASSE and
 * shows the matching report in DV. A missing key gives an alert. An empty name or any name other
 * than REL_BOLETO shows nothing.
 */
using System;
using System.Data;
using Utils.Classes;

namespace Integrador.WebForms.Relatorio
{
    public partial class VisualizaRelatorio : ConsultaBase
    {
        
        private void CreateReportByName(string reportName)
        {
            switch (reportName)
            {
                case "REL_BOLETO": 
                    // Needs a DataSet under XTRAREPORTS_DS and a filter text under
                    // XTRAREPORTS_FILTRO in session; CreateDocument builds the pages before the
                    // report is given to the viewer.
                    Integrador.WebForms.ItgBoletoPos.RelItgBoletoPos RelNotaFiscal = new ItgBoletoPos.RelItgBoletoPos((DataSet)Session["XTRAREPORTS_DS"], NomeUsuarioLogado, Session["XTRAREPORTS_FILTRO"].ToString());
                    RelNotaFiscal.CreateDocument();
                    DV.Report = RelNotaFiscal;
                    break;
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["XTRAREPORTS_CLASSE"] != null)
            {
                string _report = (string)Session["XTRAREPORTS_CLASSE"];
                if (!String.IsNullOrEmpty(_report))
                {
                    CreateReportByName(_report);
                }
            }
            else
            {
                Utilitarios.Alerta(Page, "A Variavel de Sessão XTRAREPORTS_CLASSE não foi criada ! . Informe ao Administrador do Sistema.");
            }
        }
    }
}
