/*
 * Drives the POS slip pages through the shared test host as the signed-in admin and checks both
 * the HTML they return and the rows they leave in the database. Each test signs in with
 * Tela.Entrar, posts the page's own form with Postar (staying on the page) or Ir (following a
 * redirect), and reads alerts, grid rows and control states from the answer. Slips made here have
 * a nosso número starting with 7777, whether NovoBoleto writes them straight into ITGBOLETOPOS or
 * the barcode page saves them. xUnit disposes the class after each test, and Dispose then removes
 * those slips, their posting rows and the operator link. Other assertions expect slips 00012345
 * and 00012346 to be in the database already, in early December 2026.
 */
using System;
using Tests.Web;
using Xunit;

namespace Tests.WebPages
{
    /// <summary>POS slips through the host: the search with its filters and the printed list, the cancellation, the
    /// entry by barcode and its change (posted through the procedure), the settlement list.</summary>
    [Collection("Paginas")]
    public sealed class SlipsTests : IDisposable
    {
        /// <summary>
        /// The search page, and also the prefix of the address a successful save redirects to.
        /// </summary>
        private const string Consulta = "/Integrador/WebForms/ItgBoletoPos/ConsItgBoletoPos.aspx";
        private readonly WebSite site;

        public SlipsTests(WebSite site)
        {
            this.site = site;
        }

        /// <summary>The slips of these tests (nosso número 7777...) and the operator they give the admin go away.</summary>
        public void Dispose()
        {
            // Posting rows point at their slip by IDBOLETO, so they are deleted before the slips
            // they belong to.
            Db.Valor("DELETE FROM ITGBOLETOPOSPRODATA WHERE IDBOLETO IN (SELECT IDBOLETO FROM ITGBOLETOPOS WHERE NOSSONUMERO LIKE '7777%')");
            Db.Valor("DELETE FROM ITGBOLETOPOS WHERE NOSSONUMERO LIKE '7777%'");
            // Removes the operator link that the barcode test inserts for user 1.
            Db.Valor("DELETE FROM ITGOPERADOR WHERE IDUSUARIO = 1");
        }

        /// <summary>
        /// Writes a slip with fixed ids and a launch date of 2026-11-21, and returns its new
        /// IDBOLETO. $1 fills both the nosso número and the document number. SITUACAO takes the
        /// table's default, which the later tests treat as launched.
        /// </summary>
        private static long NovoBoleto(string nossoNumero, decimal valor, decimal conferido) => (long)Db.Valor(
            "INSERT INTO ITGBOLETOPOS (IDLOCALCONF, IDOPERADOR, IDPROMOTOR, IDCEDENTE, NOSSONUMERO, NUMERODOC, VALOR, VALORCONF, DATADOC, DATALANC, IDUSUARIOLANC) " +
            "VALUES (2, 2, 2, 7, $1, $1, $2, $3, '2026-11-20', '2026-11-21 12:00', 3) RETURNING IDBOLETO", nossoNumero, valor, conferido);

        [Fact]
        public void TheSearchFiltersTheSlipsAndPrintsThemWithTotalsUserAndFilter()
        {
            Tela cons = Tela.Entrar(site, "admin", Consulta);
            // The start date of the launch range comes filled with today's date, read from the
            // value attribute of its tag.
            Assert.Equal(DateTime.Today.ToString("dd/MM/yyyy"), System.Text.RegularExpressions.Regex.Match(cons.Tag("txtDataLancIni"), "value=\"([^\"]*)\"").Groups[1].Value);
            cons.Postar("btnPesquisar", "txtDataLancIni", "01/12/2026", "txtDataLancFim", "05/12/2026", "ddlPromotor", "1", "rbSituacao", "1");
            Assert.Contains(">00012345<", cons.Texto);
            Assert.DoesNotContain(">00012346<", cons.Texto);
            // Postar resends the form as the page now shows it, so the dates and the situation
            // stay set. Only the promoter filter is cleared, and the divergent-value box is
            // ticked.
            cons.Postar("btnPesquisar", "ddlPromotor", "", "chkValDivergente", "on");
            Assert.Contains(">00012346<", cons.Texto);
            Assert.DoesNotContain(">00012345<", cons.Texto);

            cons.Postar("btnImprimir");
            // Printing does not redirect; the page shows an iframe, and Janela reads that iframe's
            // address.
            Assert.Equal("/Integrador/WebForms/Relatorio/VisualizaRelatorioWeb.aspx?Acao=4", cons.Janela);
            // The same browser fetches the report, so the report comes from the same signed-in
            // session that ran the search.
            string relatorio = new Tela(cons.Browser, cons.Janela).Texto;
            Assert.Contains("Relação de Boletos de POS", relatorio);
            Assert.Contains("<td>00012346</td><td>00012346</td><td>LOJA CENTRO</td><td>João Pereira</td><td>PROMOTORA BETA</td>", relatorio);
            // The difference is the conferred value minus the value: 78,50 - 80,00 = -1,50.
            Assert.Contains("Total: 1 boleto(s)</td><td style=\"text-align:right\">80,00</td><td style=\"text-align:right\">78,50</td><td style=\"text-align:right\">-1,50</td>", relatorio);
            Assert.Contains("Data Lanc. Ini: 01/12/2026", relatorio);
            Assert.Contains("Somente Divergentes: Sim", relatorio);
            Assert.Contains("Usuário: Administrador do Sistema", relatorio);
        }

        [Fact]
        public void TheSearchPagesOnAndANewSearchStartsAgainOnItsFirstPage()
        {
            // Twelve slips, numbered 77770100 to 77770111, are enough to fill more than one grid
            // page.
            for (int n = 0; n < 12; n++) NovoBoleto("777701" + n.ToString("00"), 10m, 10m);
            Tela cons = Tela.Entrar(site, "admin", Consulta);
            cons.Postar("btnPesquisar", "txtDataLancIni", "20/11/2026", "txtDataLancFim", "22/11/2026");
            Assert.Contains("data-index=\"9\"", cons.Html);
            // Takes the grid's full postback name from the pager link for the second page.
            string grade = System.Text.RegularExpressions.Regex.Match(cons.Texto, "__doPostBack\\('([^']*grdConsulta)','PAGE\\|1'\\)").Groups[1].Value;
            // The pager is not a button, so the postback is sent directly with the page argument.
            // Html is replaced by hand because Postar would add a button.
            cons.Html = cons.Browser.PostBack(cons.Caminho, cons.Html, "__EVENTTARGET", grade, "__EVENTARGUMENT", "PAGE|1").Content.ReadAsStringAsync().Result;
            Assert.Contains(" <b>2</b>", cons.Html);
            // Page 2 shows index 11 and not 0, so data-index counts rows across all pages.
            Assert.Contains("data-index=\"11\"", cons.Html);
            Assert.DoesNotContain("data-index=\"0\"", cons.Html);
            // A new search goes back to the first page.
            cons.Postar("btnPesquisar");
            Assert.Contains(" <b>1</b>", cons.Html);
            Assert.Contains("data-index=\"0\"", cons.Html);
        }

        [Fact]
        public void CancellingASlipCancelsItsPostingAndOnlyALaunchedSlipIsCancelledOrChanged()
        {
            long id = NovoBoleto("77770001", 50m, 50m);
            // A posting row for the slip, which the cancellation must mark with a DATACANC.
            Db.Valor("INSERT INTO ITGBOLETOPOSPRODATA (IDBOLETO, PRS_ID, PP_CODE, VALOR) VALUES ($1, 302, 1, 50)", id);
            Tela cons = Tela.Entrar(site, "admin", Consulta);
            // The start date is emptied, because its default of today would leave out the slip
            // launched in 2026.
            cons.Postar("btnPesquisar", "txtNossoNum", "77770001", "txtDataLancIni", "");
            string linha = cons.Linha("77770001");
            // The row's data-index, posted as grdConsulta$F, selects the row the button acts on.
            cons.Postar("btnExcluir", "grdConsulta$F", linha);
            Assert.Equal("Cancelamento Efetuado com Sucesso!", cons.Alertas);
            Assert.Equal(0m, Db.Valor("SELECT SITUACAO FROM ITGBOLETOPOS WHERE IDBOLETO = $1", id));
            Assert.Equal(1L, Db.Valor("SELECT count(*) FROM ITGBOLETOPOSPRODATA WHERE IDBOLETO = $1 AND DATACANC IS NOT NULL", id));

            // The slip is now cancelled, so both a second cancellation and a change are refused.
            cons.Postar("btnExcluir", "grdConsulta$F", linha);
            Assert.Equal("Somente registro com a situação Lançado pode ser cancelado!", cons.Alertas);
            cons.Postar("btnAlterar", "grdConsulta$F", linha);
            Assert.Equal("Somente registro com a situação Lançado pode ser alterado!", cons.Alertas);
        }

        [Fact]
        public void ASlipEnteredByBarcodeIsSavedAndItsChangeIsPosted()
        {
            // The signed-in user must be a conference operator (his slips only, the operator fixed).
            Tela cons = Tela.Entrar(site, "admin", Consulta);
            cons.Postar("btnIncluir");
            // Both the button and a direct visit to the entry page refuse a user who has no
            // operator link.
            Assert.Equal("Usuário Logado não tem vínculo a nenhum Operador de conferência cadastrado!", cons.Alertas);
            Assert.Equal("Usuário logado sem permissão para fazer esse tipo de lançamento!",
                new Tela(cons.Browser, "/Integrador/WebForms/ItgBoletoPos/CadItgBoletoPosCodBarra.aspx?Acao=1").Alertas);
            // Links user 1 to an operator; from now on the operator list is fixed to that
            // operator.
            Db.Valor("INSERT INTO ITGOPERADOR (IDUSUARIO, CODINTEGRACAO, IDUSUARIOCAD) VALUES (1, 503, 1)");
            cons = new Tela(cons.Browser, Consulta);
            Assert.False(cons.Habilitado("ddlIdOperador"));
            Tela cad = new Tela(cons.Browser, cons.Ir("btnIncluir"));
            Assert.EndsWith("CadItgBoletoPosCodBarra.aspx?Acao=1", cad.Caminho);

            // The "@" prefix posts the text box as __EVENTTARGET, as its own postback does. An
            // unknown terminal is refused, and 301 selects its promoter.
            cad.Postar("@txtTerminal", "txtTerminal", "999");
            Assert.Equal("Código Inválido!", cad.Alertas);
            cad.Postar("@txtTerminal", "txtTerminal", "301");
            Assert.Contains("<option selected=\"selected\" value=\"1\">PROMOTORA ALFA</option>", cad.Texto);
            string codigo = "0019" + "1" + "9000" + "00000123" + "45" + "000" + "77770002" + "00000000000000";
            // Dropping the first digit leaves 43 of the 44 digits, and the page refuses that
            // length.
            cad.Postar("@txtCodBarras", "txtCodBarras", codigo.Substring(1));
            Assert.StartsWith("Código Inválido! O código de barras deve conter 44 digitos.", cad.Alertas);
            cad.Postar("@txtCodBarras", "txtCodBarras", codigo);
            // Alertas is empty when the page shows no alert.
            Assert.Equal("", cad.Alertas);
            foreach (string valor in new[] { "value=\"123,45\"", "value=\"77770002\"", "value=\"29/05/2022\"" }) Assert.Contains(valor, cad.Html);

            Assert.StartsWith(Consulta, cad.Ir("btnSalvarFechar", "ddlIdLocalConf", "1", "txtValorConf", "123,45"));
            // Finds the row by every saved field; the operator must be the newest one linked to
            // user 1.
            long id = (long)Db.Valor("SELECT IDBOLETO FROM ITGBOLETOPOS WHERE NOSSONUMERO = '77770002' AND NUMERODOC = '77770002' AND VALOR = 123.45 " +
                "AND DATADOC = '2022-05-29' AND IDPROMOTOR = 1 AND IDLOCALCONF = 1 AND SITUACAO = 1 AND IDUSUARIOLANC = 1 " +
                "AND IDOPERADOR = (SELECT max(IDOPERADOR) FROM ITGOPERADOR WHERE IDUSUARIO = 1)");
            // When a slip is first entered, it has no receipt yet.
            Assert.Equal(DBNull.Value, Db.Valor("SELECT GETITGBOLETOPOSRECIBO($1)", id));

            // The same slip again is refused by its number.
            cad = new Tela(cons.Browser, cad.Caminho);
            cad.Postar("@txtCodBarras", "txtCodBarras", codigo);
            // Saving the same barcode again is refused, and the count check shows no second row
            // was written.
            cad.Postar("btnSalvarFechar", "ddlIdLocalConf", "1", "txtValorConf", "123,45", "ddlIdPromotor", "1");
            Assert.StartsWith("Atenção: Já existe um boleto lançado com o nosso número informado!", cad.Alertas);
            Assert.Equal(1L, Db.Valor("SELECT count(*) FROM ITGBOLETOPOS WHERE NOSSONUMERO = '77770002'"));

            // The change posts the confirmed value through the posting procedure (a receipt).
            cons = new Tela(cons.Browser, Consulta).Postar("btnPesquisar", "txtNossoNum", "77770002");
            Tela alt = new Tela(cons.Browser, cons.Ir("btnAlterar", "grdConsulta$F", cons.Linha("77770002")));
            // When a slip is changed, its conferred value is locked.
            Assert.False(alt.Habilitado("txtValorConf"));
            Assert.StartsWith(Consulta, alt.Ir("btnSalvarFechar", "txtNumSangria", "S1"));
            // The posting row holds the conferred value and has no cancellation date.
            Assert.Equal(123.45m, Db.Valor("SELECT VALOR FROM ITGBOLETOPOSPRODATA WHERE IDBOLETO = $1 AND DATACANC IS NULL", id));
            Assert.Equal("S1", Db.Valor("SELECT NUMSANGRIA FROM ITGBOLETOPOS WHERE IDBOLETO = $1", id));
        }

        [Fact]
        public void AChangeOfASlipWhoseValuesDifferWantsTheConfirmation()
        {
            // Value 90 and conferred value 85 differ, so the save needs the confirmation box.
            long id = NovoBoleto("77770003", 90m, 85m);
            Tela cons = Tela.Entrar(site, "admin", Consulta);
            cons.Postar("btnPesquisar", "txtNossoNum", "77770003", "txtDataLancIni", "");
            Tela alt = new Tela(cons.Browser, cons.Ir("btnAlterar", "grdConsulta$F", cons.Linha("77770003")));
            alt.Postar("btnSalvarFechar");
            Assert.Equal("Valores Diferentes! Por Favor confirmar que está ciente da diferença.", alt.Alertas);
            // The refused save posted nothing.
            Assert.Equal(0L, Db.Valor("SELECT count(*) FROM ITGBOLETOPOSPRODATA WHERE IDBOLETO = $1", id));

            Assert.StartsWith(Consulta, alt.Ir("btnSalvarFechar", "chkConfDif", "on"));
            // After confirmation, the conferred value is what gets posted: 85, not 90.
            Assert.Equal(85m, Db.Valor("SELECT VALOR FROM ITGBOLETOPOSPRODATA WHERE IDBOLETO = $1", id));
        }

        [Fact]
        public void TheSettlementListShowsTheLaunchedSlipsAndItsButtonDoesNothing()
        {
            Tela man = Tela.Entrar(site, "admin", "/Integrador/WebForms/ItgBoletoPos/ManItgBoletoPos.aspx");
            Assert.Contains("Manutenção de Boletos de POS", man.Texto);
            man.Postar("btnPesquisar", "txtDataLancIni", "01/12/2026", "txtDataLancFim", "05/12/2026");
            Assert.Contains(">00012345<", man.Texto);
            Assert.Contains(">Lanc.<", man.Texto);
            Assert.DoesNotContain(">Canc.<", man.Texto);
            Assert.True(man.Habilitado("btnBaixar"));
            // Takes the id and situation of every slip, so the check after the button can show
            // that nothing changed anywhere.
            object antes = Db.Valor("SELECT string_agg(IDBOLETO || ':' || SITUACAO, ',' ORDER BY IDBOLETO) FROM ITGBOLETOPOS");
            man.Postar("btnBaixar");
            Assert.Equal(antes, Db.Valor("SELECT string_agg(IDBOLETO || ':' || SITUACAO, ',' ORDER BY IDBOLETO) FROM ITGBOLETOPOS"));

        }
    }
}
