using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
using untClasseConfig;

namespace Tests.Integrador
{
    /// <summary>
    /// The built program (bin/Integrador: Integrador.exe, Schemas, Connect) copied to a folder of its own and run
    /// as a user runs it: <c>mono Integrador.exe /switch args</c> in that folder, on the tests' display, with a
    /// time limit. Its Integrador.cfg is the program's own (its first start writes it) set with the program's TConfig and
    /// cipher: homologation ("2 - Homologação",
    /// UF "35 - SP"), messages off, every folder inside the program folder, a test certificate made here (CNPJ
    /// <see cref="Cnpj"/>, none of the six that untRotinas.ValidarCliente names), the licence check pointed at
    /// the licence stand-in, and Connect pointed at the SEFAZ stand-in. Use it as a class fixture
    /// (<c>IClassFixture&lt;IntegradorProgram&gt;</c>) in the collection "FormatGlobals".
    /// </summary>
    public sealed class IntegradorProgram : IDisposable
    {
        public const string Cnpj = "12345678000195";
        public const string SenhaCertificado = "1234";

        /// <summary>The program folder (Integrador.exe, Integrador.cfg, Connect, Schemas, XML, TXT, PDF).</summary>
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "integrador-program-" + Guid.NewGuid().ToString("N"));
        public readonly string Certificate;
        public readonly SefazStub.Servidor Sefaz = new SefazStub.Servidor(FreePort());
        public readonly Stubs.Licence.LicenceService Licence = new Stubs.Licence.LicenceService(FreePort());

        /// <summary>What one run of the program gave.</summary>
        public sealed class Result
        {
            public int ExitCode;
            public bool TimedOut;
            public string Output;
        }

        public IntegradorProgram()
        {
            string built = Path.Combine(RepositoryRoot(), "bin", "Integrador");
            Copy(built, Folder);
            string connectConfig = Path.Combine(Folder, "Connect", "Connect.exe.config");
            File.WriteAllText(connectConfig, File.ReadAllText(connectConfig).Replace("<value></value>", "<value>" + Sefaz.Endereco + "</value>"));
            foreach (string d in new[] { "XML/Remessa", "XML/Retorno", "XML/Importa", "TXT/Remessa", "TXT/Retorno", "TXT/Importa", "SAT/XMLRemessa", "SAT/XMLRetorno", "SAT/TXTRemessa", "SAT/TXTRetorno", "PDF", "Downloads" })
                Directory.CreateDirectory(Path.Combine(Folder, d));
            Certificate = Path.Combine(Folder, "certificado.pfx");
            OpenSsl("req -x509 -newkey rsa:2048 -nodes -days 30 -subj \"/CN=EMPRESA TESTE LTDA:" + Cnpj + "\" -keyout chave.pem -out certificado.pem");
            OpenSsl("pkcs12 -export -certpbe PBE-SHA1-3DES -keypbe PBE-SHA1-3DES -macalg sha1 -inkey chave.pem -in certificado.pem -out certificado.pfx -passout pass:" + SenhaCertificado);
            // The first start writes the program's first-run settings (/ajuda only starts the help viewer,
            // which is not here); they are then set for the tests.
            Run("/ajuda", "", 120);
            Configure(c =>
            {
                c.UF = "35 - SP";
                c.Ambiente = "2 - Homologação";
                c.TipoEmissao = "1 - Normal";
                c.TipoEmissaoNFCe = "1 - Normal";
                c.ExibirMensagens = false;
                c.ModoCertificado = 0;
                c.ArqCertificadoDigital = Certificate;
                c.SenhaCertificadoDigital = SenhaCertificado;
                c.Autenticacao = Licence.Setting;
                c.PastaXMLRemessa = In("XML/Remessa");
                c.PastaXMLRetorno = In("XML/Retorno");
                c.PastaXMLImportacao = In("XML/Importa");
                c.PastaTXTRemessa = In("TXT/Remessa");
                c.PastaTXTRetorno = In("TXT/Retorno");
                c.PastaTXTImportacao = In("TXT/Importa");
                c.PastaXMLRemessaSAT = In("SAT/XMLRemessa");
                c.PastaXMLRetornoSAT = In("SAT/XMLRetorno");
                c.PastaTXTRemessaSAT = In("SAT/TXTRemessa");
                c.PastaTXTRetornoSAT = In("SAT/TXTRetorno");
                c.PastaPDF = In("PDF");
                c.PastaDownloads = In("Downloads");
                c.PastaSchemas = In("Schemas");
                // The service addresses the program itself derives (as TfrmIntegrador.SetaWebservices
                // does); filled here, the start keeps the Autenticacao setting above.
                var url = new untRotinas.TURLWebServices(c.UF, c.Ambiente, c.TipoEmissao);
                c.URLNFeAutorizacao = url.NFeAutorizacao;
                c.URLNFeRetAutorizacao = url.NFeRetAutorizacao;
                c.URLNFeInutilizacao = url.NFeInutilizacao;
                c.URLNFeEvvoNextocolo = url.NFeEvvoNextocolo;
                c.URLNFeStatusServico = url.NFeStatusServico;
                c.URLCadConsultaCadastro = url.CadConsultaCadastro;
                c.URLRecepcaoEvento = url.RecepcaoEvento;
                c.URLRecepcaoEventoAN = url.RecepcaoEventoAN;
                c.URLNFeConsultaDest = url.NFeConsultaDest;
                c.URLNFeDownloadNF = url.NFeDownloadNF;
                c.URLNFeDistribuicaoDFe = url.NFeDistribuicaoDFe;
                url = new untRotinas.TURLWebServices(c.UF, c.Ambiente, c.TipoEmissaoNFCe);
                c.URLNFCeAutorizacao = url.NFCeAutorizacao;
                c.URLNFCeRetAutorizacao = url.NFCeRetAutorizacao;
                c.URLNFCeInutilizacao = url.NFCeInutilizacao;
                c.URLNFCeEvvoNextocolo = url.NFCeEvvoNextocolo;
                c.URLNFCeStatusServico = url.NFCeStatusServico;
                c.URLNFCERecepcaoEvento = url.NFCeRecepcaoEvento;
                c.URLNFCeConsultaPublica = url.NFCeConsultaPublica;
                c.URLNFCeConsultaQRCode = url.NFCeConsultaQRCode;
            });
        }

        /// <summary>A path inside the program folder ("TXT/Remessa/nota.txt").</summary>
        public string In(string relative)
        {
            return Path.Combine(Folder, relative);
        }

        /// <summary>Integrador.cfg as the program reads it (TConfig.GerarObjeto: the file decrypted, then its secret members).</summary>
        public TConfig Config()
        {
            string line;
            using (var r = new StreamReader(In("Integrador.cfg"), Encoding.Default))
                line = r.ReadLine() ?? "";
            TConfig c = (TConfig)new XmlSerializer(typeof(TConfig)).Deserialize(new StringReader(Cripto("D", line)));
            foreach (PropertyInfo p in Secrets)
                p.SetValue(c, Cripto("D", (string)p.GetValue(c)));
            return c;
        }

        /// <summary>Changes Integrador.cfg the way the program saves it (TConfig.GeraXML): secret members encrypted, then the whole document.</summary>
        public void Configure(Action<TConfig> change)
        {
            TConfig c = Config();
            change(c);
            foreach (PropertyInfo p in Secrets)
                p.SetValue(c, Cripto("E", (string)p.GetValue(c)));
            var xml = new MemoryStream();
            new XmlSerializer(typeof(TConfig)).Serialize(new XmlTextWriter(xml, new UTF8Encoding()), c);
            xml.Position = 0;
            var doc = new XmlDocument();
            doc.Load(xml);
            using (var w = new StreamWriter(In("Integrador.cfg"), false, Encoding.Default))
                w.WriteLine(Cripto("E", doc.InnerXml));
        }

        // The members TConfig.GeraXML encrypts one by one.
        private static readonly PropertyInfo[] Secrets = Array.ConvertAll(
            new[] { "SenhaCertificadoDigital", "SenhaSMTP", "SenhaProxy", "dhCont", "xJust", "dhContNFCe", "xJustNFCe", "ValidacaoNFe", "ValidacaoNFCe", "ValidacaoSAT", "CodigoAtivacaoSAT", "SenhaADM" },
            n => typeof(TConfig).GetProperty(n));

        private static string Cripto(string action, string text)
        {
            return untRotinas.Units.untRotinas.Cripto(action, text);
        }

        /// <summary>
        /// Runs <c>mono Integrador.exe Switch Args</c> in the program folder (Args: the rest of the command line,
        /// quoted as on a shell) and waits for its end, at most TimeoutSeconds; then the process is ended and
        /// TimedOut is set. During, when given, runs while the program runs (to answer its dialogs with Answer).
        /// </summary>
        public Result Run(string Switch, string Args = "", int TimeoutSeconds = 60, Action<Process> During = null)
        {
            var output = new StringBuilder();
            using (Process p = Start(Switch, Args, output))
            {
                bool ended = false;
                try
                {
                    During?.Invoke(p);
                    ended = p.WaitForExit(TimeoutSeconds * 1000);
                }
                finally
                {
                    // A run past its time, or one whose During failed, is ended here.
                    if (!p.HasExited)
                        p.Kill();
                    p.WaitForExit();
                }
                lock (output)
                    return new Result { ExitCode = ended ? p.ExitCode : -1, TimedOut = !ended, Output = output.ToString() };
            }
        }

        /// <summary>Starts the program; the caller waits for it (or ends it). Its output goes into Output.</summary>
        public Process Start(string Switch, string Args = "", StringBuilder Output = null)
        {
            var info = new ProcessStartInfo("mono", ("Integrador.exe " + Switch + " " + Args).TrimEnd())
            {
                WorkingDirectory = Folder,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            // The program's users run it in Brazilian Portuguese: its code cuts dates out of DateTime.ToString()
            // (day/month/year) and names folders with them.
            info.EnvironmentVariables["LANG"] = "pt_BR.UTF-8";
            // TConfig passes its text through Config.xml in the temp folder: each program folder has its own.
            Directory.CreateDirectory(In("tmp"));
            info.EnvironmentVariables["TMPDIR"] = In("tmp");
            Process p = new Process { StartInfo = info };
            DataReceivedEventHandler keep = (s, e) => { if (e.Data != null && Output != null) lock (Output) Output.AppendLine(e.Data); };
            p.OutputDataReceived += keep;
            p.ErrorDataReceived += keep;
            p.Start();
            p.BeginOutputReadLine();
            p.BeginErrorReadLine();
            return p;
        }

        /// <summary>
        /// The X window whose name (a form's caption, a message box's title, a label's text) matches the regular
        /// expression Name, waited for at most TimeoutSeconds; null when none came.
        /// </summary>
        public static string WaitWindow(string Name, int TimeoutSeconds = 30)
        {
            DateTime end = DateTime.Now.AddSeconds(TimeoutSeconds);
            do
            {
                string found = XDoTool("search --name \"" + Name + "\"").Trim();
                if (found != "")
                    return found.Split('\n')[0].Trim();
                Thread.Sleep(250);
            } while (DateTime.Now < end);
            return null;
        }

        /// <summary>
        /// Clicks the window named Name once it is visible (a window exists before it shows, and a click on it then is
        /// lost) until it goes; the window, or null when none showed within TimeoutSeconds.
        /// </summary>
        public static string ClickVisible(string Name, int TimeoutSeconds = 30)
        {
            DateTime end = DateTime.Now.AddSeconds(TimeoutSeconds);
            string found;
            while ((found = XDoTool("search --onlyvisible --name \"" + Name + "\"").Trim()) == "" && DateTime.Now < end)
                Thread.Sleep(250);
            if (found == "")
                return null;
            string window = found.Split('\n')[0].Trim();
            // clicked again while it stays on screen (a click that comes while it is being drawn is lost)
            for (int i = 0; i < 5 && XDoTool("search --onlyvisible --name \"" + Name + "\"").Contains(window); i++)
            {
                Thread.Sleep(300);
                Click(window);
                Thread.Sleep(1500);
            }
            return window;
        }

        /// <summary>Answers the dialog whose title matches Name with the keys given (xdotool key names: "Return", "Escape", "Tab Return"); false when it did not come.</summary>
        public static bool Answer(string Name, string Keys = "Return", int TimeoutSeconds = 30)
        {
            string window = WaitWindow(Name, TimeoutSeconds);
            if (window == null)
                return false;
            Thread.Sleep(300);
            XDoTool("windowfocus " + window);
            XDoTool("key " + Keys);
            return true;
        }

        /// <summary>Clicks the window (a control's own X window) at X, Y of it.</summary>
        public static void Click(string Window, int X = 5, int Y = 5)
        {
            XDoTool("mousemove --window " + Window + " " + X + " " + Y + " click 1");
        }

        public static string XDoTool(string args)
        {
            var info = new ProcessStartInfo("xdotool", args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            using (Process p = Process.Start(info))
            {
                string text = p.StandardOutput.ReadToEnd();
                p.StandardError.ReadToEnd();
                p.WaitForExit();
                return text;
            }
        }

        private void OpenSsl(string args)
        {
            var info = new ProcessStartInfo("openssl", args) { WorkingDirectory = Folder, UseShellExecute = false, RedirectStandardError = true };
            using (Process p = Process.Start(info))
            {
                p.StandardError.ReadToEnd();
                p.WaitForExit();
            }
        }

        private static void Copy(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string f in Directory.GetFiles(from))
                if (Path.GetFileName(f) != "Integrador.cfg")
                    File.Copy(f, Path.Combine(to, Path.GetFileName(f)));
            foreach (string d in Directory.GetDirectories(from))
                Copy(d, Path.Combine(to, Path.GetFileName(d)));
        }

        private static string RepositoryRoot()
        {
            string d = Path.GetDirectoryName(typeof(IntegradorProgram).Assembly.Location);
            while (d != null && !File.Exists(Path.Combine(d, "Elrevia.sln")))
                d = Path.GetDirectoryName(d);
            return d;
        }

        private static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        public void Dispose()
        {
            Sefaz.Dispose();
            Licence.Dispose();
            Directory.Delete(Folder, true);
        }
    }
}
