/*
 * Drives the file request pages through the host: the request form, the request list with its
 * detail and cancel buttons, and the detail pop-ups that download a request's file. Postbacks go
 * through Tela on a signed-in browser, and SQL checks confirm the request and processing rows the
 * pages write. Two tests read the request with key 1 that the test database holds. The layout 5
 * test inserts its own request and return lines first.
 */
using System.Text.RegularExpressions;
using Tests.Web;
using Xunit;

namespace Tests.WebPages
{
    /// <summary>File requests through the host: a new request (the layout choosing its fields), the list with its
    /// cancellation and detail, the detail pop-ups and the download of a request's file.</summary>
    [Collection("Paginas")]
    public sealed class RequestsTests
    {
        private const string Pasta = "/Integrador/WebForms/";
        private readonly WebSite site;

        public RequestsTests(WebSite site)
        {
            this.site = site;
        }

        [Fact]
        public void ARequestIsSentListedAndCancelled()
        {
            Tela sol = Tela.Entrar(site, "admin", Pasta + "ItgSolicitacao/Solicitacao.aspx");
            Assert.Contains(">LANÇAMENTOS FINANCEIROS GLOBUS MODELO 2</option>", sol.Texto);
            Assert.DoesNotContain("COLLECTOR", sol.Texto);
            // Choosing layout 5 is expected to show the start date field but not the end date
            // field.
            sol.Postar("@ddlTipoLayout", "ddlTipoLayout", "5");
            Assert.NotEqual("", sol.Tag("txtDataIni"));
            Assert.Equal("", sol.Tag("txtDataFim"));
            // Back to layout 1, which takes both dates.
            sol.Postar("@ddlTipoLayout", "ddlTipoLayout", "1");

            // Ir returns where sending redirects: the list focused on the new request, whose key
            // is taken from that path.
            string lista = sol.Ir("btnEnviar", "txtDataIni", "01/11/2026", "txtDataFim", "30/11/2026");
            string id = Regex.Match(lista, "^" + Pasta + "ItgSolicitacao/ConsSolicitacao.aspx\\?Acao=4&Id=(\\d+)$").Groups[1].Value;
            // Exactly one request joined to its processing row, with the layout, dates, status 1
            // and user 1 that were posted.
            Assert.Equal(1L, Db.Valor("SELECT count(*) FROM ITGSOLICITACAO S INNER JOIN ITGPROCESSAMENTO P ON P.IDSOLICITACAO = S.IDSOLICITACAO " +
                "WHERE S.IDSOLICITACAO = " + id + " AND IDLAYOUT = 1 AND DATAINICIAL = '2026-11-01' AND DATAFINAL = '2026-11-30' AND SITUACAO = 1 AND IDUSUARIO = 1"));

            Tela cons = new Tela(sol.Browser, lista);
            Assert.Contains("<td>" + id + "</td><td>LANÇAMENTOS FINANCEIROS GLOBUS MODELO 2</td><td>01/11/2026</td><td>30/11/2026</td><td>Administrador do Sistema</td>", cons.Texto);
            cons.Postar("btnDetalhe", "grdConsulta$F", cons.Linha(id));
            // A request that is only ENVIADA has no detail yet.
            Assert.Equal("A solicitação deve estar com a situação igual a PRONTA ou ERRO!", cons.Alertas);
            // Cancelling sets status 0 and deletes the processing row.
            cons.Postar("btnCancelar", "grdConsulta$F", cons.Linha(id));
            Assert.Contains(">CANCELADA<", cons.Texto);
            Assert.Equal(0m, Db.Valor("SELECT SITUACAO FROM ITGSOLICITACAO WHERE IDSOLICITACAO = " + id));
            Assert.Equal(0L, Db.Valor("SELECT count(*) FROM ITGPROCESSAMENTO WHERE IDSOLICITACAO = " + id));
            // A second cancel is refused because the request is already CANCELADA.
            cons.Postar("btnCancelar", "grdConsulta$F", cons.Linha(id));
            Assert.Equal("A solicitação deve estar com a situação ENVIADA ou PROCESSANDO para ser cancelada!", cons.Alertas);
        }

        [Fact]
        public void ARequestWantsItsLayoutAndTheLayoutsDates()
        {
            Tela sol = Tela.Entrar(site, "admin", Pasta + "ItgSolicitacao/Solicitacao.aspx");
            long antes = (long)Db.Valor("SELECT count(*) FROM ITGSOLICITACAO");
            sol.Postar("btnEnviar");
            Assert.StartsWith("O campo Layout é obrigatório.", sol.Alertas);
            // Layout 5 without its start date is refused, and nothing is saved.
            sol.Postar("btnEnviar", "ddlTipoLayout", "5");
            Assert.Equal("O campo Data Inicial é obrigatório.\n", sol.Alertas);
            Assert.Equal(antes, Db.Valor("SELECT count(*) FROM ITGSOLICITACAO"));
        }

        [Fact]
        public void AReadyRequestShowsItsDetailAndItsFileIsDownloaded()
        {
            Tela cons = Tela.Entrar(site, "admin", Pasta + "ItgSolicitacao/ConsSolicitacao.aspx?Acao=4&Id=1");
            cons.Postar("btnDetalhe", "grdConsulta$F", cons.Linha("1"));
            Assert.Equal(Pasta + "PopUp/PopUpDetalheSolicitacao.aspx?Acao=4&Id=1", cons.Janela);
            // A postback other than Detalhe clears the pop-up, and a second Detalhe opens it
            // again.
            cons.Postar("btnPesquisar");
            Assert.Equal("", cons.Janela);
            cons.Postar("btnDetalhe", "grdConsulta$F", cons.Linha("1"));
            Assert.Equal(Pasta + "PopUp/PopUpDetalheSolicitacao.aspx?Acao=4&Id=1", cons.Janela);

            // Each entry holds the pop-up page, a value it lists, the file name sent and a line of
            // the file.
            foreach (string[] p in new[] { new[] { "PopUpDetalheSolicitacao", "DOC1", "001-20261201-20261205.txt", "101;202;20261202;80.00" },
                                           new[] { "PopUpDetalheSolicitacaoDet3", "00012345", "CB06122601.REM", "0011234500012345" } })
            {
                Tela det = new Tela(cons.Browser, Pasta + "PopUp/" + p[0] + ".aspx?Acao=4&Id=1");
                Assert.Contains("Detalhe da Solicitação", det.Texto);
                Assert.Contains(">" + p[1] + "<", det.Texto);
                var arquivo = det.Enviar("btnBaixar");
                // Reads the disposition from the content headers when HttpClient puts it there, or
                // else from the response headers.
                Assert.Equal("attachment; filename=" + p[2], arquivo.Content.Headers.ContentDisposition?.ToString() ?? string.Join("", arquivo.Headers.GetValues("Content-Disposition")));
                Assert.Contains(p[3], arquivo.Content.ReadAsStringAsync().Result);
            }
        }

        [Fact]
        public void ALayout5RequestsDetailListsItsLines()
        {
            // The test's own request of layout 5 in status 3, with two return lines.
            object id = Db.Valor("INSERT INTO ITGSOLICITACAO (IDLAYOUT, DATAINICIAL, IDUSUARIO, SITUACAO) VALUES (5, '2026-12-07', 1, 3) RETURNING IDSOLICITACAO");
            Db.Valor("INSERT INTO ITGSOLICITACAODET5 (IDSOLICITACAO, SEQRETORNO, SEQLINHA, IDBOLETOPOS, LINHA) VALUES ($1, 1, 1, 1, 'RETORNO LINHA 1'), ($1, 1, 2, 2, 'RETORNO LINHA 2')", id);
            Tela cons = Tela.Entrar(site, "admin", Pasta + "ItgSolicitacao/ConsSolicitacao.aspx?Acao=4&Id=" + id);
            cons.Postar("btnDetalhe", "grdConsulta$F", cons.Linha(id.ToString()));
            // Layout 5's detail opens its own pop-up, Det5, which lists those lines.
            Assert.Equal(Pasta + "PopUp/PopUpDetalheSolicitacaoDet5.aspx?Acao=4&Id=" + id, cons.Janela);
            string det = new Tela(cons.Browser, cons.Janela).Texto;
            Assert.Contains(">RETORNO LINHA 1<", det);
            Assert.Contains(">RETORNO LINHA 2<", det);
        }
    }
}
