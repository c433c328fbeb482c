using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Npgsql;
using Tests.Web;
using Xunit;

namespace Tests.WebPages
{
    /// <summary>The pages' tests share one host (tests/Web's WebSite) on the test database.</summary>
    [CollectionDefinition("Paginas")]
    public sealed class Paginas : ICollectionFixture<WebSite> { }

    /// <summary>A page of the module as a signed-in visitor has it: its HTML, and postbacks of its own form with the
    /// controls named by their ID (the page's full names are looked up in its HTML).</summary>
    sealed class Tela
    {
        public readonly Browser Browser;
        public readonly string Caminho;
        public string Html;

        public Tela(Browser browser, string caminho)
        {
            Browser = browser;
            Caminho = caminho;
            Html = browser.Page(caminho);
        }

        public static Tela Entrar(WebSite site, string usuario, string caminho)
        {
            Browser browser = site.Browser();
            browser.SignIn(usuario, usuario);
            browser.Page("/Integrador/Default.aspx");
            return new Tela(browser, caminho);
        }

        public string Texto => WebUtility.HtmlDecode(Html);

        string Nome(string id) =>
            Regex.Match(Html, "name=\"([^\"]*\\$" + Regex.Escape(id) + ")\"").Groups[1].Value is string n && n.Length > 0 ? n : throw new Exception(id + " não está em " + Caminho);

        /// <summary>Posts the page back: the button clicked (or "__EVENTTARGET" of a control that posts itself) and the
        /// values of the controls (id, value, ...).</summary>
        public HttpResponseMessage Enviar(string botao, params string[] campos)
        {
            var f = Formulario();
            if (botao.StartsWith("@")) f.AddRange(new[] { "__EVENTTARGET", Nome(botao.Substring(1)) });
            else if (botao.Length > 0) f.AddRange(new[] { Nome(botao), "x" });
            for (int i = 0; i < campos.Length; i += 2) f.AddRange(new[] { Nome(campos[i]), campos[i + 1] });
            return Browser.PostBack(Caminho, Html, f.ToArray());
        }

        /// <summary>What a browser posts of the form: the text boxes, the checked boxes and the chosen list items of the
        /// controls that are not disabled.</summary>
        List<string> Formulario()
        {
            var f = new List<string>();
            string A(string tag, string nome) => WebUtility.HtmlDecode(Regex.Match(tag, " " + nome + "=\"([^\"]*)\"").Groups[1].Value);
            foreach (Match m in Regex.Matches(Html, "<input [^>]*>"))
                if (!m.Value.Contains("disabled=") && (A(m.Value, "type") == "text" || m.Value.Contains("checked=")))
                    f.AddRange(new[] { A(m.Value, "name"), A(m.Value, "type") == "checkbox" ? "on" : A(m.Value, "value") });
            foreach (Match m in Regex.Matches(Html, "<select ([^>]*)>(.*?)</select>", RegexOptions.Singleline))
            {
                Match opcao = Regex.Match(m.Groups[2].Value, "<option selected=\"selected\" value=\"([^\"]*)\"");
                if (!opcao.Success) opcao = Regex.Match(m.Groups[2].Value, "<option value=\"([^\"]*)\"");
                if (!m.Groups[1].Value.Contains("disabled=") && opcao.Success) f.AddRange(new[] { A(m.Value, "name"), WebUtility.HtmlDecode(opcao.Groups[1].Value) });
            }
            return f;
        }

        /// <summary>A postback that stays on the page (which then holds the answer).</summary>
        public Tela Postar(string botao, params string[] campos)
        {
            HttpResponseMessage r = Enviar(botao, campos);
            Assert.Equal(HttpStatusCode.OK, r.StatusCode);
            Html = r.Content.ReadAsStringAsync().Result;
            return this;
        }

        /// <summary>A postback that goes to another page: its address.</summary>
        public string Ir(string botao, params string[] campos)
        {
            HttpResponseMessage r = Enviar(botao, campos);
            Assert.True(r.StatusCode == HttpStatusCode.Found, Browser.Text(r));
            return r.Headers.Location.OriginalString;
        }

        /// <summary>The messages the page shows (Utilitarios.Alerta).</summary>
        public string Alertas => string.Join("|", Regex.Matches(Html, "alert\\(\"(.*?)\"\\);").Cast<Match>().Select(m => Regex.Unescape(m.Groups[1].Value)));

        /// <summary>The grid's row that shows the text: its index, to focus it ("grdConsulta$F").</summary>
        public string Linha(string texto) =>
            Regex.Matches(Html, "<tr[^>]*data-index=\"(\\d+)\".*?</tr>", RegexOptions.Singleline).Cast<Match>()
                .First(m => WebUtility.HtmlDecode(m.Value).Contains(">" + texto + "<")).Groups[1].Value;

        public string Tag(string id) => Regex.Match(Html, "<(input|select)[^>]*name=\"[^\"]*\\$" + Regex.Escape(id) + "\"[^>]*>").Value;
        public bool Habilitado(string id) => !Tag(id).Contains("disabled=\"disabled\"") && !Tag(id).Contains("aspNetDisabled");
        public string Janela => WebUtility.HtmlDecode(Regex.Match(Html, "<iframe src=\"([^\"]*)\"").Groups[1].Value);
    }

    /// <summary>The test database (scripts/test.sh makes it anew).</summary>
    static class Db
    {
        static readonly string Conexao = new NpgsqlConnectionStringBuilder
        {
            Host = "127.0.0.1", Port = int.Parse(Environment.GetEnvironmentVariable("ITG_PORT") ?? "5432"),
            Database = Environment.GetEnvironmentVariable("ITG_DB") ?? "integrador_test", Username = "integrador", Password = "integrador", Pooling = false
        }.ConnectionString;

        public static object Valor(string sql, params object[] valores)
        {
            using (var cn = new NpgsqlConnection(Conexao))
            {
                cn.Open();
                var cmd = new NpgsqlCommand(sql, cn);
                foreach (object v in valores) cmd.Parameters.AddWithValue(v);
                return cmd.ExecuteScalar();
            }
        }
    }
}
