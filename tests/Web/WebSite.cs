using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text.RegularExpressions;

namespace Tests.Web
{
    /// <summary>The web module served by its host (stubs/webhost) on a free port of 127.0.0.1, with the sign-in
    /// stand-in, on the test database (ITG_DB, made anew by scripts/test.sh).</summary>
    public sealed class WebSite : IDisposable
    {
        private readonly Process host;
        private readonly int port;
        public readonly string Root;

        public WebSite()
        {
            string repo = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(repo, "Elrevia.sln"))) repo = Path.GetDirectoryName(repo);
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            string module = Path.Combine(repo, "src", "Integrador.Web");
            var start = new ProcessStartInfo("mono", string.Format("\"{0}\" {1} \"/Integrador={2}\" \"/ControleAcesso={3}\"",
                Path.Combine(module, "bin", "WebHost.exe"), port, module, Path.Combine(repo, "stubs", "controleacesso")))
            { UseShellExecute = false, RedirectStandardOutput = true };
            start.EnvironmentVariables["ITG_DB"] = Environment.GetEnvironmentVariable("ITG_DB") ?? "integrador_test";
            host = Process.Start(start);
            if (host.StandardOutput.ReadLine()?.StartsWith("listening") != true) throw new Exception("the web host did not start");
            Root = "http://127.0.0.1:" + port;
            // The first request of each application compiles its pages, which takes a while on a busy machine.
            Browser warm = Browser();
            warm.Get("/ControleAcesso/Login/Login.aspx");
            warm.Get("/Integrador/Default.aspx");
        }

        public Browser Browser() => new Browser(Root);

        public void Dispose()
        {
            if (!host.HasExited) host.Kill();
            host.WaitForExit();
            host.Dispose();
            // The host served a copy of the folders made for the test database.
            string copy = Path.Combine(Path.GetTempPath(), "webhost-" + port);
            if (Directory.Exists(copy)) Directory.Delete(copy, true);
        }
    }

    /// <summary>One visitor with its cookies; redirects are not followed, so each answer can be looked at.</summary>
    public sealed class Browser
    {
        private readonly string root;
        public readonly CookieContainer Cookies = new CookieContainer();
        private readonly HttpClient client;

        public Browser(string root)
        {
            this.root = root;
            client = new HttpClient(new HttpClientHandler { CookieContainer = Cookies, AllowAutoRedirect = false }) { Timeout = TimeSpan.FromMinutes(10) };
        }

        public HttpResponseMessage Get(string path) => client.GetAsync(root + path).Result;

        public string Page(string path)
        {
            HttpResponseMessage answer = Get(path);
            if (answer.StatusCode != HttpStatusCode.OK) throw new Exception(path + ": " + answer.StatusCode + " " + answer.Headers.Location);
            return answer.Content.ReadAsStringAsync().Result;
        }

        /// <summary>Posts the page back with its own hidden fields (__VIEWSTATE, __EVENTVALIDATION, ...) and the given ones.</summary>
        public HttpResponseMessage PostBack(string path, string page, params string[] fields)
        {
            var form = Regex.Matches(page, "<input type=\"hidden\" name=\"([^\"]+)\" id=\"[^\"]*\" value=\"([^\"]*)\"")
                .Cast<Match>().ToDictionary(m => m.Groups[1].Value, m => WebUtility.HtmlDecode(m.Groups[2].Value));
            for (int i = 0; i < fields.Length; i += 2) form[fields[i]] = fields[i + 1];
            return client.PostAsync(root + path, new FormUrlEncodedContent(form)).Result;
        }

        public static string Text(HttpResponseMessage answer) => WebUtility.HtmlDecode(answer.Content.ReadAsStringAsync().Result);

        /// <summary>Signs in through the sign-in page.</summary>
        public HttpResponseMessage SignIn(string login, string password) =>
            PostBack("/ControleAcesso/Login/Login.aspx", Page("/ControleAcesso/Login/Login.aspx"),
                "txtLogin", login, "txtSenha", password, "btnEntrar", "Entrar");
    }
}
