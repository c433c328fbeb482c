// Stands in for the web server (IIS; Debian's xsp4 does not start under Mono 6.8): an HttpListener on 127.0.0.1
// hands each request to System.Web's own pipeline through ApplicationHost, one application a virtual folder.
//   mono WebHost.exe <port> <virtual folder>=<physical folder> ...
// Environment: ITG_DB (database name) and ITG_DB_PORT, when set, replace Database/Port in the connection strings of
// the served folders' web.config (the folders are then served from a copy in the temp folder).
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Web;
using System.Web.Hosting;
using System.Xml.Linq;

namespace WebHost
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var apps = args.Skip(1).Select(a => a.Split(new[] { '=' }, 2)).Select(p => new
            {
                Dir = p[0].TrimEnd('/'),
                Host = (AppHost)ApplicationHost.CreateApplicationHost(typeof(AppHost), p[0], Settings(Path.GetFullPath(p[1]), args[0]))
            }).ToList();
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + args[0] + "/");
            listener.Start();
            Console.WriteLine("listening on http://127.0.0.1:" + args[0] + "/");
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                new Thread(() =>
                {
                    try
                    {
                        string path = ctx.Request.Url.AbsolutePath;
                        var app = apps.FirstOrDefault(a => path.Equals(a.Dir, StringComparison.OrdinalIgnoreCase) || path.StartsWith(a.Dir + "/", StringComparison.OrdinalIgnoreCase));
                        // A path outside every served folder gets a bare 404 with no body, where
                        // IIS sends its own error page.
                        if (app == null) { ctx.Response.StatusCode = 404; return; }
                        if (path.Length == app.Dir.Length) { ctx.Response.Redirect(app.Dir + "/"); return; }
                        byte[] body = new byte[0];
                        if (ctx.Request.HasEntityBody) using (var ms = new MemoryStream()) { ctx.Request.InputStream.CopyTo(ms); body = ms.ToArray(); }
                        var headers = ctx.Request.Headers.AllKeys.Select(k => new[] { k, ctx.Request.Headers[k] }).ToArray();
                        Reply reply = app.Host.Process(ctx.Request.HttpMethod, path.Substring(app.Dir.Length + 1), ctx.Request.Url.Query.TrimStart('?'), headers, body, int.Parse(args[0]));
                        ctx.Response.StatusCode = reply.Status;
                        foreach (var h in reply.Headers)
                            if (h[0] == "Content-Length") continue;
                            else if (h[0] == "Content-Type") ctx.Response.ContentType = h[1];
                            else if (h[0] == "Location") ctx.Response.RedirectLocation = h[1];
                            else ctx.Response.Headers.Add(h[0], h[1]);
                        ctx.Response.OutputStream.Write(reply.Body, 0, reply.Body.Length);
                    }
                    catch (Exception e) { Console.Error.WriteLine(e); }
                    finally { try { ctx.Response.Close(); } catch { } }
                }) { IsBackground = true }.Start();
            }
        }

        /// <summary>With ITG_DB or ITG_DB_PORT set, the folder is served from a copy whose web.config has them in its
        /// connection strings; else the folder itself.</summary>
        static string Settings(string folder, string port)
        {
            string database = Environment.GetEnvironmentVariable("ITG_DB"), dbPort = Environment.GetEnvironmentVariable("ITG_DB_PORT");
            if (string.IsNullOrEmpty(database) && string.IsNullOrEmpty(dbPort)) return folder;
            string copy = Path.Combine(Path.GetTempPath(), "webhost-" + port, Path.GetFileName(folder));
            if (Directory.Exists(copy)) Directory.Delete(copy, true);
            foreach (string file in Directory.GetFiles(folder, "*", SearchOption.AllDirectories))
            {
                string target = Path.Combine(copy, file.Substring(folder.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target);
            }
            string config = Path.Combine(copy, "web.config");
            var xml = XDocument.Load(config);
            foreach (XElement add in xml.Root.Elements("connectionStrings").Elements("add"))
            {
                var b = new DbConnectionStringBuilder { ConnectionString = (string)add.Attribute("connectionString") };
                if (!string.IsNullOrEmpty(database)) b["Database"] = database;
                if (!string.IsNullOrEmpty(dbPort)) b["Port"] = dbPort;
                add.SetAttributeValue("connectionString", b.ConnectionString);
            }
            xml.Save(config);
            return copy;
        }
    }

    [Serializable]
    public class Reply
    {
        public int Status = 200;
        public List<string[]> Headers = new List<string[]>();
        public byte[] Body;
    }

    /// <summary>Lives in the application's domain and runs one request through HttpRuntime.</summary>
    public class AppHost : MarshalByRefObject
    {
        public override object InitializeLifetimeService() => null;

        public Reply Process(string verb, string page, string query, string[][] headers, byte[] body, int port)
        {
            // A folder is answered by its start page, as the web server does.
            if ((page.Length == 0 || page.EndsWith("/")) && File.Exists(Path.Combine(HttpRuntime.AppDomainAppPath, page, "Default.aspx")))
                page += "Default.aspx";
            var reply = new Reply();
            using (var output = new MemoryStream())
            {
                var request = new Request(page, query, verb, headers, body, port, reply, output);
                HttpRuntime.ProcessRequest(request);
                request.Wait();
                reply.Body = output.ToArray();
            }
            return reply;
        }
    }

    class Request : SimpleWorkerRequest
    {
        readonly string page, verb; readonly string[][] headers; readonly byte[] body; readonly int port; readonly Reply reply; readonly Stream output;
        readonly ManualResetEventSlim done = new ManualResetEventSlim();

        public Request(string page, string query, string verb, string[][] headers, byte[] body, int port, Reply reply, Stream output)
            : base(page, query, TextWriter.Null)
        {
            this.page = page; this.verb = verb; this.headers = headers; this.body = body; this.port = port; this.reply = reply; this.output = output;
        }

        string Header(string name) => headers.FirstOrDefault(h => string.Equals(h[0], name, StringComparison.OrdinalIgnoreCase))?[1];
        public override string GetHttpVerbName() => verb;
        public override string GetUriPath() => HttpRuntime.AppDomainAppVirtualPath.TrimEnd('/') + "/" + page;
        public override string GetFilePath() => GetUriPath();
        /// <summary>
        /// Always empty, so a path such as page.aspx/extra is not split into file and path info as
        /// IIS splits it; the whole rest of the path is taken as the page.
        /// </summary>
        public override string GetPathInfo() => "";
        public override string GetFilePathTranslated() => Path.Combine(HttpRuntime.AppDomainAppPath, page.Replace('/', Path.DirectorySeparatorChar));
        public override int GetLocalPort() => port;
        public override string GetServerName() => "127.0.0.1";
        public override string GetKnownRequestHeader(int index) => Header(GetKnownRequestHeaderName(index));
        public override string GetUnknownRequestHeader(string name) => Header(name);
        public override string[][] GetUnknownRequestHeaders() =>
            headers.Where(h => GetKnownRequestHeaderIndex(h[0]) < 0).ToArray();
        public override byte[] GetPreloadedEntityBody() => body;
        public override bool IsEntireEntityBodyIsPreloaded() => true;
        public override void SendStatus(int statusCode, string statusDescription) => reply.Status = statusCode;
        public override void SendKnownResponseHeader(int index, string value) => SendUnknownResponseHeader(GetKnownResponseHeaderName(index), value);
        /// <summary>Mono's System.Web names no charset on text it writes in the response encoding (IIS's does): the
        /// Content-Type of text gets the response's charset here, else a browser reads the UTF-8 text as Latin-1.</summary>
        public override void SendUnknownResponseHeader(string name, string value)
        {
            if (name == "Content-Type" && value.StartsWith("text/") && !value.Contains("charset=") && HttpContext.Current != null)
                value += "; charset=" + HttpContext.Current.Response.ContentEncoding.WebName;
            reply.Headers.Add(new[] { name, value });
        }
        public override void SendResponseFromMemory(byte[] data, int length) => output.Write(data, 0, length);
        public override void SendResponseFromFile(string filename, long offset, long length)
        {
            using (var f = File.OpenRead(filename)) { f.Seek(offset, SeekOrigin.Begin); CopyTo(f, length); }
        }
        /// <summary>
        /// Writes nothing, where a web server sends the bytes of the file behind that handle, so a
        /// response sent this way reaches the client empty here.
        /// </summary>
        public override void SendResponseFromFile(IntPtr handle, long offset, long length) { }
        void CopyTo(Stream f, long length)
        {
            var buf = new byte[length < 0 ? f.Length - f.Position : length];
            int n = f.Read(buf, 0, buf.Length);
            output.Write(buf, 0, n);
        }
        public override void EndOfRequest() => done.Set();
        /// <summary>
        /// Sends nothing on a flush: the whole body stays in memory and reaches the client only
        /// after Process returns, where IIS sends flushed output to the client at once.
        /// </summary>
        public override void FlushResponse(bool finalFlush) { }

        /// <summary>ProcessRequest may finish on another thread; the reply is read once the request has ended.</summary>
        public void Wait() => done.Wait();
    }
}
