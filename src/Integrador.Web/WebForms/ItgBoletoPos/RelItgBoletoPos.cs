/*
 * Renders the POS slip list as an HTML table from the ITGBOLETOPOS table of the DataSet the
 * constructor receives. It writes a title and the search's filters, then one row per slip over
 * twelve fixed columns. The footer holds the slip count and the sums of the three value columns,
 * followed by the requesting user and the time of rendering.
 */
using System;
using System.Data;
using System.Linq;
using System.Web.UI;
using DevExpress.XtraReports.UI;

namespace Integrador.WebForms.ItgBoletoPos
{
    /// <summary>
    /// The list of POS slips ("Relação de Boletos de POS") of a search: one line a slip, the totals of the values, the
    /// user who asked for it and the search's filters. Its data is the table ITGBOLETOPOS of the DataSet.
    /// </summary>
    public class RelItgBoletoPos : XtraReport
    {
        private readonly string usuario;
        private readonly string filtro;

        public RelItgBoletoPos(DataSet ds, string usuario, string filtro)
        {
            DataSource = ds;
            DataMember = "ITGBOLETOPOS";
            this.usuario = usuario;
            this.filtro = filtro;
        }

        private static readonly string[][] Colunas =
        {
            new[] { "NOSSONUMERO", "Nosso Número" }, new[] { "NUMERODOC", "Número Doc." }, new[] { "LOCALCONF", "Local Conf." },
            new[] { "NOMEOPERADOR", "Operador" }, new[] { "NOMEPROMOTOR", "Promotor" }, new[] { "DATADOC", "Data Doc." },
            new[] { "DATALANC", "Data Lanc." }, new[] { "SITUACAODESC", "Sit." }, new[] { "NUMRECIBO", "Recibo" },
            new[] { "VALOR", "Valor" }, new[] { "VALORCONF", "Valor Conf." }, new[] { "VALORDIF", "Diferença" }
        };

        protected override void Draw(HtmlTextWriter w)
        {
            // DataSource and DataMember are the ones the constructor set, so the cast to DataSet
            // holds.
            DataTable dt = ((DataSet)DataSource).Tables[DataMember];
            w.Write("<div class=\"relatorio\"><h3>Relação de Boletos de POS</h3>");
            w.Write("<p class=\"filtro\">");
            // Line breaks in the filter text become spaces, so the filters show on one encoded
            // line.
            w.WriteEncodedText(filtro.Replace(Environment.NewLine, " ").Trim());
            w.Write("</p><table class=\"dxgvTable\"><thead><tr>");
            foreach (string[] c in Colunas) w.Write("<th>" + c[1] + "</th>");
            w.Write("</tr></thead><tbody>");
            foreach (DataRow r in dt.Rows)
            {
                w.Write("<tr>");
                foreach (string[] c in Colunas)
                {
                    object v = r[c[0]];
                    // Only decimal values in columns starting with VALOR are right-aligned; other
                    // cells keep the default alignment.
                    w.Write(v is decimal && c[0].StartsWith("VALOR") ? "<td style=\"text-align:right\">" : "<td>");
                    // Null shows as empty. DATALANC shows date and time (for example 05/03/2024
                    // 14:30), other dates show the date only, and VALOR decimals use two decimals
                    // with group separators.
                    w.WriteEncodedText(v is DBNull ? "" : v is DateTime d ? d.ToString(c[0] == "DATALANC" ? "dd/MM/yyyy HH:mm" : "dd/MM/yyyy")
                        : v is decimal m && c[0].StartsWith("VALOR") ? m.ToString("N2") : Convert.ToString(v));
                    w.Write("</td>");
                }
                w.Write("</tr>");
            }
            // The colspan is 12 − 3 = 9 columns, so the three totals that follow fall under VALOR,
            // VALORCONF and VALORDIF.
            w.Write("</tbody><tfoot><tr><td colspan=\"" + (Colunas.Length - 3) + "\">Total: " + dt.Rows.Count + " boleto(s)</td>");
            foreach (string campo in new[] { "VALOR", "VALORCONF", "VALORDIF" })
                w.Write("<td style=\"text-align:right\">" + dt.Rows.Cast<DataRow>().Where(r => !r.IsNull(campo)).Sum(r => (decimal)r[campo]).ToString("N2") + "</td>");
            w.Write("</tr></tfoot></table><p class=\"rodape\">Usuário: ");
            w.WriteEncodedText(usuario);
            // The emission time is taken when the report is drawn, not when it is constructed.
            w.Write(" | Emitido em " + DateTime.Now.ToString("dd/MM/yyyy HH:mm") + "</p></div>");
        }
    }
}
