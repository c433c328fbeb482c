/*
 * Signs in, reads the start page and its menu and inbox, and signs out over HTTP against the host
 * that the WebSite fixture starts once for this class. SignedIn is the usual first step: it posts
 * the sign-in form, requires a 302 to the start page and hands back a browser that holds the
 * session cookie. The assertions read decoded HTML, raw Location headers and, for the inbox, rows
 * of the test database. The tests therefore depend on the users admin, maria and joao and on the
 * rights and messages the test database gives them.
 */
using System.Net;
using System.Text.RegularExpressions;
using Tests.WebPages;
using Xunit;

namespace Tests.Web
{
    /// <summary>Signing in, the start page, the menu of the user's rights and leaving, through the host over HTTP.</summary>
    public sealed class StartPageTests : IClassFixture<WebSite>
    {
        /// <summary>
        /// Every refused request is redirected here, and the tests compare it with the raw Location
        /// header, so it must match exactly with no host part.
        /// </summary>
        private const string Login = "/ControleAcesso/Login/Login.aspx";
        private const string Start = "/Integrador/Default.aspx";
        private readonly WebSite site;

        /// <summary>
        /// xUnit passes the single WebSite of IClassFixture, so all tests of the class share one
        /// host process.
        /// </summary>
        public StartPageTests(WebSite site)
        {
            this.site = site;
        }

        /// <summary>
        /// Uses the login as the password too, so each test user must have a password equal to its
        /// login. A test built on this fails here first when signing in itself breaks.
        /// </summary>
        private Browser SignedIn(string user)
        {
            Browser browser = site.Browser();
            var answer = browser.SignIn(user, user);
            Assert.Equal(HttpStatusCode.Found, answer.StatusCode);
            // The host sends a relative Location, so it is compared as written through
            // OriginalString.
            Assert.Equal(Start, answer.Headers.Location.OriginalString);
            return browser;
        }

        [Fact]
        public void SigningInLeadsToTheStartPageWithTheUserCompanyAndMessages()
        {
            Browser browser = SignedIn("admin");
            // The cookie container matches cookies by URI, so the sign-in cookie is looked up
            // under the site root.
            Assert.NotNull(browser.Cookies.GetCookies(new System.Uri(site.Root))[".MONOAUTH"]);

            // HtmlDecode lets accented text such as "Usuário" match whether the page sends it as
            // entities or as characters.
            string page = WebUtility.HtmlDecode(browser.Page(Start));
            Assert.Contains("Usuário Logado: Administrador do Sistema", page);
            Assert.Contains("Empresa: Comercial Exemplo Ltda", page);
            Assert.Contains("Fechamento de caixa", page);
            Assert.Contains("Manutenção programada", page);
            Assert.DoesNotContain("Mensagem lida", page);
            // Takes the whole input tag of the access-control button. Value is empty when nothing
            // matches, and the Contains below then fails.
            string button = Regex.Match(page, "<input[^>]*name=\"btnModuloControleAcesso\"[^>]*>").Value;
            Assert.Contains("title=\"Módulo Controle de Acesso\"", button);
            // admin holds rights on that module, so its button stays enabled, unlike maria's in
            // the menu test.
            Assert.DoesNotContain("disabled", button);
            // The page names the charset it is written in, else a browser reads its UTF-8 as Latin-1.
            Assert.Equal("utf-8", browser.Get(Start).Content.Headers.ContentType.CharSet);
        }

        [Fact]
        public void TheInboxListsTheUnreadMessagesAndAMessageOpenedIsReadAndLeavesIt()
        {
            // A message of the test's own, which the start page opens by itself (EXIBIRPOPUP = 1).
            object id = Db.Valor("INSERT INTO MENSAGEM (IDMENSAGEM, ASSUNTO, TEXTO, SIGLAMODULO, EXIBIRPOPUP) " +
                "SELECT max(IDMENSAGEM) + 1, 'Aviso da tesouraria', 'Conferir os boletos.', 'IT', 1 FROM MENSAGEM RETURNING IDMENSAGEM");
            // $1 is the key returned above, and the message is addressed to admin alone.
            Db.Valor("INSERT INTO MENSAGEMDEST (IDMENSAGEM, IDUSUARIO) SELECT $1, IDUSUARIO FROM USUARIO WHERE LOGIN = 'admin'", id);
            // The message has EXIBIRPOPUP = 1, so the start page is expected to open it in its
            // pop-up with Acao=1 and its key.
            Tela inicio = Tela.Entrar(site, "admin", Start);
            Assert.Equal("/Integrador/WebForms/PopUp/PopUpVisualizaMensagem.aspx?Acao=1&idMensagem=" + id, inicio.Janela);

            Tela caixa = new Tela(inicio.Browser, "/Integrador/WebForms/MensagemUsuario/ConsMensagemUsuario.aspx?Acao=1");
            Assert.Contains(">Fechamento de caixa<", caixa.Texto);
            // Focuses the grid row of the new message through grdConsulta$F and presses
            // Visualizar.
            caixa.Postar("btnVisualizar", "grdConsulta$F", caixa.Linha("Aviso da tesouraria"));
            Assert.Contains("Conferir os boletos.", new Tela(caixa.Browser, caixa.Janela).Texto);
            // Viewing the message marks it read: LIDA becomes 1, which is read back as a decimal.
            Assert.Equal(1m, Db.Valor("SELECT LIDA FROM MENSAGEMDEST WHERE IDMENSAGEM = $1", id));
            Assert.DoesNotContain("Aviso da tesouraria", new Tela(caixa.Browser, caixa.Caminho).Texto);
            // No unread pop-up message is left, so the start page opens no window.
            Assert.Equal("", new Tela(caixa.Browser, Start).Janela);
        }

        [Fact]
        public void AWrongPasswordIsRefused()
        {
            Browser browser = site.Browser();
            var answer = browser.SignIn("admin", "errada");
            // A refused sign-in does not redirect: it answers 200 with the sign-in page and its
            // message.
            Assert.Equal(HttpStatusCode.OK, answer.StatusCode);
            Assert.Contains("Usuário ou senha inválidos.", Browser.Text(answer));
            // No session cookie was set, so the start page still sends the visitor back.
            Assert.Equal(Login, browser.Get(Start).Headers.Location.OriginalString);
        }

        [Fact]
        public void APageAskedWithoutAValidCookieGoesBackToTheSignIn()
        {
            var answer = site.Browser().Get(Start);
            Assert.Equal(HttpStatusCode.Found, answer.StatusCode);
            Assert.Equal(Login, answer.Headers.Location.OriginalString);

            Browser forged = site.Browser();
            // The cookie has the host's name but a value the host never issued. Path "/" makes the
            // container send it with every request.
            forged.Cookies.Add(new System.Uri(site.Root), new Cookie(".MONOAUTH", "0A1B2C3D4E5F") { Path = "/" });
            Assert.Equal(Login, forged.Get(Start).Headers.Location.OriginalString);
        }

        [Fact]
        public void AUserWhoMustChangeThePasswordIsSentToThePasswordChange()
        {
            Browser browser = SignedIn("joao");
            // joao signs in normally, but the start page then sends him to the password change
            // page.
            Assert.Equal("/ControleAcesso/WebForms/Senha/ManutencaoSenha.aspx", browser.Get(Start).Headers.Location.OriginalString);
        }

        [Fact]
        public void TheMenuHoldsTheEntriesOfTheUsersRights()
        {
            string all = WebUtility.HtmlDecode(SignedIn("admin").Page(Start));
            string fewer = WebUtility.HtmlDecode(SignedIn("maria").Page(Start));
            foreach (string entry in new[] { "Caixas", "Promotores", "Consultar Solicitações" })
            {
                // Matching up to "</a>" counts only a link whose text is exactly the entry.
                Assert.Contains(">" + entry + "</a>", all);
                Assert.Contains(">" + entry + "</a>", fewer);
            }
            // These entries are in admin's menu only.
            foreach (string entry in new[] { "Produtos", "Boletos POS", "Baixa de Boletos", "Solicitar Arquivo" })
            {
                Assert.Contains(">" + entry + "</a>", all);
                Assert.DoesNotContain(">" + entry + "</a>", fewer);
            }
            Assert.Contains("href=\"/Integrador/WebForms/ItgCaixa/ConsItgCaixa.aspx\"", fewer);
            // Without rights on the other modules, their buttons are off and say why.
            string button = Regex.Match(fewer, "<input[^>]*name=\"btnModuloControleAcesso\"[^>]*>").Value;
            Assert.Contains("title=\"Acesso Negado ao Módulo Controle de Acesso\"", button);
            Assert.Contains("disabled=\"disabled\"", button);
        }

        [Fact]
        public void SairEndsTheSession()
        {
            Browser browser = SignedIn("admin");
            string page = browser.Page(Start);
            // Sair is a postback link. Its target and argument are read from the HTML-encoded
            // __doPostBack call, in which &#39; is the encoded quote.
            Match sair = Regex.Match(page, "__doPostBack\\(&#39;([^&]+)&#39;,&#39;(\\d+)&#39;\\)\">Sair</a>");
            Assert.True(sair.Success);

            // Posts the start page back with the link's event, as the page's script would.
            var answer = browser.PostBack(Start, page, "__EVENTTARGET", sair.Groups[1].Value, "__EVENTARGUMENT", sair.Groups[2].Value);
            Assert.Equal(Login, answer.Headers.Location.OriginalString);
            Assert.Equal(Login, browser.Get(Start).Headers.Location.OriginalString);
        }
    }
}
