using System.IO;
using System.Threading;
using untClasseConfig;
using Xunit;

namespace Tests.Integrador
{
    /// <summary>
    /// The settings jobs as the user runs them: /config behind the administrator password (TfrmSenhaADM, then
    /// TfrmConfigurador), and the branches of /configuraemail and /contingencia.
    /// </summary>
    [Collection("FormatGlobals")]
    public sealed class IntegradorConfigTests : IClassFixture<IntegradorProgram>
    {
        private const string Senha = "adm-18";
        private const string Configurador = "^Configura.*es do Integrador$";
        private readonly IntegradorProgram program;

        public IntegradorConfigTests(IntegradorProgram program)
        {
            this.program = program;
            // What the configurator asks before it saves (the administrator password, a protocol, the logos), and
            // the settings the tests change, as the fixture set them.
            string logo = program.In("logo.png");
            using (var b = new System.Drawing.Bitmap(8, 8))
                b.Save(logo, System.Drawing.Imaging.ImageFormat.Png);
            program.Configure(c =>
            {
                c.SenhaADM = Senha;
                c.UF = "35 - SP";
                c.Ambiente = "2 - Homologação";
                c.TipoEmissao = "1 - Normal";
                c.TipoEmissaoNFCe = "1 - Normal";
                c.Protocolo = "TLS 1.2";
                c.Logomarca = logo;
                c.LogomarcaDANFE = logo;
                c.ExibirMensagens = false;
            });
        }

        /// <summary>Every setting of Integrador.cfg (the program writes the file again on each start).</summary>
        private string Settings()
        {
            var text = new StringWriter();
            new System.Xml.Serialization.XmlSerializer(typeof(TConfig)).Serialize(text, program.Config());
            return text.ToString();
        }

        private static string Wait(string name, int seconds = 60)
        {
            string window = IntegradorProgram.WaitWindow(name, seconds);
            Assert.True(window != null, "no window " + name);
            return window;
        }

        private static void Keys(string keys)
        {
            Thread.Sleep(400);
            IntegradorProgram.XDoTool("key --delay 100 " + keys);
        }

        private static void Type(string text)
        {
            Thread.Sleep(300);
            IntegradorProgram.XDoTool("type --delay 60 '" + text + "'");
        }

        private static void TypePassword(string senha)
        {
            IntegradorProgram.XDoTool("windowfocus " + Wait("^Senha do Administrador$"));
            Type(senha);
            Keys("Return");
        }

        /// <summary>Clicks the control right of a label (the layout puts each field 150 px right of its label).</summary>
        private static void ClickField(string label)
        {
            IntegradorProgram.Click(Wait(label, 20), 170, 6);
        }

        /// <summary>
        /// Types the first DANFE printer (the host has no installed printer to pick; saving asks for one) on its
        /// tab, and comes back to the first tab.
        /// </summary>
        private static void SetPrinter(string printer)
        {
            string ambiente = Wait("^Ambiente$");
            // The tab headers stand above the pages: "DANFE NF-e" is the tenth, 527 px right of the first.
            IntegradorProgram.Click(ambiente, 527, -10);
            Thread.Sleep(1000);
            ClickField("^Impressora:$");
            Type(printer);
            IntegradorProgram.Click(Wait("^DANFE NF-e$", 20), 20, -10);
            Wait("^UF:$");
        }

        private static void SaveAndClose()
        {
            IntegradorProgram.Click(Wait("^Salvar$"));
            Thread.Sleep(1500);
            Assert.True(IntegradorProgram.Answer("^Confirma.*o Altera.*o$", "Return", 30));
            Thread.Sleep(1500);
            // The main form's own "Sair" stays hidden behind the job: the visible one is the configurator's.
            IntegradorProgram.Click(IntegradorProgram.XDoTool("search --onlyvisible --name \"^Sair$\"").Trim().Split('\n')[0]);
            Thread.Sleep(1500);
        }

        [Fact]
        public void ConfigWithAWrongPasswordKeepsTheConfiguratorClosed()
        {
            // Every start writes Integrador.cfg again (TfrmIntegrador.FormShow); /ajuda changes nothing else.
            program.Run("/ajuda", "", 90);
            string before = Settings();
            bool opened = true;
            var result = program.Run("/config", "", 90, p =>
            {
                TypePassword("outra-senha");
                Assert.True(IntegradorProgram.Answer("^Senha inv.*lida$", "Return", 30));
                // The dialog stays for another try; Cancel (Escape) ends the job.
                IntegradorProgram.XDoTool("windowfocus " + Wait("^Senha do Administrador$"));
                Keys("Escape");
                opened = IntegradorProgram.WaitWindow(Configurador, 5) != null;
            });
            Assert.False(opened, result.Output);
            // The job ends (its exit code is left out: Mono at times fails finalizing the closed message box
            // at the exit, which the job's work is past).
            Assert.False(result.TimedOut, result.Output);
            Assert.Equal(before, Settings());
        }

        [Fact]
        public void ConfigWithTheRightPasswordSavesUfAndAmbienteChosenOnTheirTab()
        {
            var result = program.Run("/config", "", 180, p =>
            {
                TypePassword(Senha);
                Wait(Configurador);
                SetPrinter("Taldara Page Printer");
                // From "35 - SP", three states down is "43 - RS"; from homologation one up is production.
                ClickField("^UF:$");
                Keys("Down Down Down Return");
                ClickField("^Ambiente:$");
                Keys("Up Return");
                // "Pastas" is the sixth tab, 305 px right of the first; the SAT text replies' folder is in its right column.
                IntegradorProgram.Click(Wait("^Ambiente$"), 305, -10);
                ClickField("^Pasta TXT Retorno SAT:$");
                Keys("Home shift+End");
                Type("/tmp/retorno-sat");
                SaveAndClose();
            });
            Assert.False(result.TimedOut, result.Output);
            Assert.Equal(0, result.ExitCode);
            TConfig c = program.Config();
            Assert.Equal("/tmp/retorno-sat", c.PastaTXTRetornoSAT);
            Assert.Equal("43 - RS", c.UF);
            Assert.Equal("1 - Produção", c.Ambiente);
            Assert.Equal("Taldara Page Printer", c.Impressora);
            Assert.Equal(Senha, c.SenhaADM);
            // Each change rebuilt the service addresses (cbUFChange, cbAmbienteChange).
            Assert.Equal(new untRotinas.TURLWebServices("43 - RS", "1 - Produção", c.TipoEmissao).NFeAutorizacao, c.URLNFeAutorizacao);
        }

        [Fact]
        public void ConfigChangesTheAdministratorPasswordOnlyWithTheCurrentOne()
        {
            var result = program.Run("/config", "", 180, p =>
            {
                TypePassword(Senha);
                Wait(Configurador);
                IntegradorProgram.Click(Wait("^Alterar senha do administrador$"));
                // A wrong current password is refused and the focus goes back to it.
                Type("errada");
                Keys("Tab");
                Type("nova-18");
                Keys("Tab");
                Type("nova-18");
                IntegradorProgram.Click(Wait("^Alterar$"));
                Thread.Sleep(1500);
                Keys("Return");
                Keys("End BackSpace BackSpace BackSpace BackSpace BackSpace BackSpace");
                Type(Senha);
                IntegradorProgram.Click(Wait("^Alterar$"));
                Thread.Sleep(1500);
                Keys("Return");
                SetPrinter("Taldara Page Printer");
                SaveAndClose();
            });
            Assert.False(result.TimedOut, result.Output);
            Assert.Equal(0, result.ExitCode);
            Assert.Equal("nova-18", program.Config().SenhaADM);
        }
    

        [Fact]
        public void ConfiguraEmailTakesSslFromItsThirdFieldAndTellsAMissingFile()
        {
            File.WriteAllText(program.In("TXT/Remessa/email-ssl.txt"), "smtp.ssl.example|465|1|conta|segredo|conta@ssl.example|\r\n");
            var result = program.Run("/configuraemail", "email-ssl.txt", 90, p => IntegradorProgram.Answer("^Dados alterados com sucesso$", "Return", 60));
            Assert.Equal(0, result.ExitCode);
            TConfig c = program.Config();
            Assert.Equal("smtp.ssl.example", c.ServidorSMTP);
            Assert.True(c.UsarSSL);

            // A file that is not there: with messages on, the job says so and the settings stay.
            program.Configure(x => x.ExibirMensagens = true);
            bool told = false;
            result = program.Run("/configuraemail", "nenhum.txt", 90, p => told = IntegradorProgram.Answer("^Erro ao abrir arquivo TXT$", "Return", 60));
            Assert.True(told, result.Output);
            Assert.Equal(0, result.ExitCode);
            Assert.Equal("smtp.ssl.example", program.Config().ServidorSMTP);
        }

        [Fact]
        public void ContingenciaSetsEachTypeItsCodeNames()
        {
            program.Configure(c => c.UF = "41 - PR");
            // Each type, the title of the message it shows, and the emission type it leaves (NF-e, NFC-e).
            var cases = new[]
            {
                new[] { "offline \"Sem internet no momento\"", "^In.*cio da Conting.*ncia Offline$", "2 - Contingência OffLine NFe", "1 - Normal" },
                new[] { "dpec \"Sem internet no momento\"", "^In.*cio da Conting.*ncia DPEC$", "4 - Contingência DPEC", "1 - Normal" },
                // PR is among the states of SVC-RS.
                new[] { "svc \"Sem internet no momento\"", "^In.*cio da Conting.*ncia SVC-RS\\.$", "7 - Contingência SVC-RS", "1 - Normal" },
                new[] { "offlinenfce \"Sem internet no momento\"", "^In.*cio da Conting.*ncia Offline$", "7 - Contingência SVC-RS", "9 - Contingência OffLine NFCe" },
                new[] { "desativa nfce", "rmino da Conting.*ncia NFCe$", "7 - Contingência SVC-RS", "1 - Normal" },
            };
            foreach (string[] k in cases)
            {
                bool told = false;
                var result = program.Run("/contingencia", k[0], 90, p => told = IntegradorProgram.Answer(k[1], "Return", 60));
                Assert.True(told, k[0] + result.Output);
                Assert.Equal(0, result.ExitCode);
                TConfig c = program.Config();
                Assert.Equal(k[2], c.TipoEmissao);
                Assert.Equal(k[3], c.TipoEmissaoNFCe);
            }
            Assert.Equal("Sem internet no momento", program.Config().xJust);

            // A blank justification is warned about and stored blank; a type the code does not name changes
            // no emission type and only stamps the justification.
            bool warned = false;
            var run = program.Run("/contingencia", "outro", 90, p => warned = IntegradorProgram.Answer("^Justificativa est.* em branco$", "Return", 60));
            Assert.True(warned, run.Output);
            Assert.Equal(0, run.ExitCode);
            TConfig d = program.Config();
            Assert.Equal("7 - Contingência SVC-RS", d.TipoEmissao);
            Assert.Equal("", d.xJust ?? "");
            Assert.False(string.IsNullOrEmpty(d.dhCont));
        }
    }
}
