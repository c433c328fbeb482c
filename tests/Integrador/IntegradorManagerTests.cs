using System;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace Tests.Integrador
{
    /// <summary>The manager (/gerenciador): its panels open their screens.</summary>
    [Collection("FormatGlobals")]
    public sealed class IntegradorManagerTests : IClassFixture<IntegradorProgram>
    {
        private readonly IntegradorProgram program;

        public IntegradorManagerTests(IntegradorProgram program)
        {
            this.program = program;
        }

        // The newest X window of that name (a screen's own "Sair" over the manager's).
        private static string Newest(string name)
        {
            Assert.NotNull(IntegradorProgram.WaitWindow(name, 30));
            return IntegradorProgram.XDoTool("search --name \"" + name + "\"").Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).OrderBy(w => long.Parse(w.Trim())).Last().Trim();
        }

        private static bool Gone(string name, int seconds = 30)
        {
            for (DateTime end = DateTime.Now.AddSeconds(seconds); DateTime.Now < end; Thread.Sleep(250))
                if (IntegradorProgram.XDoTool("search --name \"" + name + "\"").Trim() == "")
                    return true;
            return false;
        }

        [Fact]
        public void ItsPanelsOpenTheirScreens()
        {
            // (xdotool matches names in ASCII: accented names are matched by their start.)
            // The note screens open on the folder of the day's notes.
            Directory.CreateDirectory(program.In("XML/Remessa/" + DateTime.Now.ToString("yyyy/MM/dd")));
            var panels = new[]
            {
                new[] { "Enviar NFe", "^Envio de NFe$" },
                new[] { "Cancelar NFe", "^Cancelamento de NFe$" },
                new[] { "Inutilizar numera", "^Inutiliza.* de NFe$" },
                new[] { "Imprimir DANFE", "^Impress.* de DANFE$" },
                new[] { "Enviar e-mail", "^Envio de E-Mail ao Destinat" },
                new[] { "Carta de corre", "^Carta de Corre.* Eletr" },
                new[] { "Contabilidade", "^Exporta.* para a contabilidade$" },
                new[] { "DANFE por cliente", "DANFEs por cliente$" },
            };
            bool answered = false;
            string failed = null;
            string status = program.In("TXT/Retorno/StatusServico.txt");
            var result = program.Run("/gerenciador", "", 300, p =>
            {
              try
              {
                Assert.NotNull(IntegradorProgram.WaitWindow("^Gerenciador Integrador NFe$", 60));
                foreach (string[] panel in panels)
                {
                    Thread.Sleep(1000);
                    IntegradorProgram.Click(IntegradorProgram.WaitWindow("^" + panel[0]));
                    Assert.True(IntegradorProgram.WaitWindow(panel[1], 30) != null, panel[0] + " opens");
                    Thread.Sleep(1000);
                    IntegradorProgram.Click(Newest("^Sair$"));
                    Assert.True(Gone(panel[1]), panel[0] + " closes");
                }
                // The status panel shows its screen until the query has run (the screen then closes itself).
                Thread.Sleep(1000);
                IntegradorProgram.Click(IntegradorProgram.WaitWindow("^Status NFe$"));
                for (DateTime end = DateTime.Now.AddSeconds(60); !File.Exists(status) && DateTime.Now < end; Thread.Sleep(500)) { }
                // The update asks first; No leaves the program as it is.
                Thread.Sleep(1000);
                IntegradorProgram.Click(IntegradorProgram.WaitWindow("^Atualizar$"));
                answered = IntegradorProgram.WaitWindow("^Warning$") != null;
                IntegradorProgram.Click(IntegradorProgram.WaitWindow("^No$"));
                IntegradorProgram.Click(Newest("^Sair$"));
              }
              catch (Exception e)
              {
                  failed = e.Message;
              }
            });
            Assert.True(failed == null, failed + "\n" + result.Output);
            Assert.True(answered, result.Output);
            Assert.Equal("107", File.ReadAllLines(status).Last().Split('|')[3]);
            Assert.False(result.TimedOut, result.Output);
            Assert.Equal(0, result.ExitCode);
        }

        [Fact]
        public void ItsNoteScreenOpensWithNoDayFolderToShow()
        {
            // A fresh setup: the send folder holds no year\month\day folder yet.
            string vazia = program.In("XML/Vazia");
            Directory.CreateDirectory(vazia);
            string remessa = program.Config().PastaXMLRemessa;
            program.Configure(c => c.PastaXMLRemessa = vazia);
            string failed = null;
            IntegradorProgram.Result result;
            try
            {
                result = program.Run("/gerenciador", "", 120, p =>
                {
                    try
                    {
                        Assert.NotNull(IntegradorProgram.WaitWindow("^Gerenciador Integrador NFe$", 60));
                        Thread.Sleep(1000);
                        IntegradorProgram.Click(IntegradorProgram.WaitWindow("^Cancelar NFe"));
                        Assert.True(IntegradorProgram.WaitWindow("^Cancelamento de NFe$", 30) != null, "the note screen opens");
                        Thread.Sleep(1000);
                        IntegradorProgram.Click(Newest("^Sair$"));
                        Assert.True(Gone("^Cancelamento de NFe$"), "the note screen closes");
                        Thread.Sleep(1000);
                        IntegradorProgram.ClickVisible("^Sair$");
                    }
                    catch (Exception e)
                    {
                        failed = e.Message;
                    }
                });
            }
            finally
            {
                program.Configure(c => c.PastaXMLRemessa = remessa);
            }
            Assert.True(failed == null, failed + "\n" + result.Output);
            Assert.False(result.TimedOut, result.Output);
        }

        [Fact]
        public void ItsSendScreenSendsTheChosenNotesOfTheFolderPastARefusedOne()
        {
            // Printing and e-mail after authorization belong to the DANFE jobs.
            program.Configure(c => { c.EmitirDANFE = c.EmitirDANFENFCe = c.SempreGerarPDF = c.EnviarEmailAutorizacao = false; c.ExibirTelas = false; });
            // The TXT remittance of the note, as /importa writes it.
            File.WriteAllText(program.In("XML/Importa/nota-401.xml"), IntegradorFileJobsTests.Note(401, DateTime.Now.Day, true));
            program.Run("/importa", "nota-401.xml nota-401.txt", 90);
            File.Copy(program.In("TXT/Importa/nota-401.txt"), program.In("TXT/Remessa/nota-401.txt"));
            // With a record the layout lacks, refused by the send with its one 999 line; newer, so first of the list.
            File.WriteAllText(program.In("TXT/Remessa/nota-recusada.txt"), "NOTA FISCAL|1|\r\nA|4.00||\r\nQQ|1|\r\n");
            File.SetLastWriteTime(program.In("TXT/Remessa/nota-401.txt"), DateTime.Today.AddHours(10));
            File.SetLastWriteTime(program.In("TXT/Remessa/nota-recusada.txt"), DateTime.Today.AddHours(11));
            string enviado = program.In("TXT/Remessa/Enviados/nota-401.txt");
            string failed = null;
            var result = program.Run("/gerenciador", "", 300, p =>
            {
                try
                {
                    string manager = IntegradorProgram.WaitWindow("^Gerenciador Integrador NFe$", 60);
                    Thread.Sleep(1000);
                    IntegradorProgram.Click(IntegradorProgram.WaitWindow("^Enviar NFe$"));
                    string screen = IntegradorProgram.WaitWindow("^Envio de NFe$", 30);
                    Thread.Sleep(2000);
                    // Both files of the list of files to send (the second with ctrl); then the send picture under the list.
                    IntegradorProgram.Click(screen, 40, 78);
                    IntegradorProgram.XDoTool("keydown ctrl");
                    IntegradorProgram.Click(screen, 40, 91);
                    IntegradorProgram.XDoTool("keyup ctrl");
                    IntegradorProgram.Click(screen, 20, 396);
                    for (DateTime end = DateTime.Now.AddSeconds(120); !File.Exists(enviado) && DateTime.Now < end; Thread.Sleep(500)) { }
                    Thread.Sleep(3000);
                    // Sair of the screen, then of the manager.
                    IntegradorProgram.Click(screen, 620, 20);
                    Assert.True(Gone("^Envio de NFe$"));
                    IntegradorProgram.Click(manager, 600, 440);
                }
                catch (Exception e)
                {
                    failed = e.Message;
                }
            });
            // The send switches screens and messages back on as it ends.
            var config = program.Config();
            program.Configure(c => c.ExibirMensagens = false);
            Assert.True(failed == null, failed + "\n" + result.Output);
            Assert.Equal(0, result.ExitCode);
            Assert.True(config.ExibirTelas && config.ExibirMensagens);
            Assert.Equal("999", File.ReadAllLines(program.In("TXT/Retorno/nota-recusada.txt")).Single().Split('|')[3]);
            // The refused batch stays to be sent again; only the sent one goes to Enviados.
            Assert.True(File.Exists(program.In("TXT/Remessa/nota-recusada.txt")));
            Assert.False(File.Exists(program.In("TXT/Remessa/Enviados/nota-recusada.txt")));
            Assert.True(File.Exists(enviado));
            string[] sent = File.ReadAllLines(program.In("TXT/Retorno/nota-401.txt"))[0].Split('|');
            Assert.Equal("103", sent[3]);
            string[] prot = File.ReadAllLines(program.In("TXT/Retorno/" + sent[6] + "-pro-rec.txt"))[1].Split('|');
            Assert.Equal(new[] { "100", "401" }, new[] { prot[9], prot[11] });
        }

        [Fact]
        public void ItsClientScreenPrintsTheDanfesOfTheClientsAuthorizedNotes()
        {
            // Two notes of today to the client 98765432000198, authorized through the SEFAZ stand-in (with the
            // notes the class's other tests sent: each note of the day's folder, a page each).
            IntegradorQueryTests.Authorized(program, 511);
            IntegradorQueryTests.Authorized(program, 512);
            int notes = Directory.GetFiles(program.In("XML/Remessa/" + DateTime.Now.ToString("yyyy/MM/dd")), "*-nfe.xml").Length;
            string printed = program.In("Impressos-cliente");
            Directory.CreateDirectory(printed);
            Environment.SetEnvironmentVariable("TALDARA_PRINTER_DIR", printed);
            // (The printer the report engine selects: there is no system default printer here.)
            program.Configure(c => c.Impressora = "SELECIONAR IMPRESSORA");
            string failed = null;
            var result = program.Run("/gerenciador", "", 300, p =>
            {
                try
                {
                    Assert.NotNull(IntegradorProgram.WaitWindow("^Gerenciador Integrador NFe$", 60));
                    Thread.Sleep(1000);
                    IntegradorProgram.Click(IntegradorProgram.WaitWindow("^DANFE por cliente"));
                    string screen = IntegradorProgram.WaitWindow("DANFEs por cliente$", 30);
                    Thread.Sleep(1000);
                    IntegradorProgram.Click(screen, 200, 100);
                    IntegradorProgram.XDoTool("type --delay 60 98765432000198");
                    IntegradorProgram.Click(IntegradorProgram.WaitWindow("^Processar$"));
                    // Each note is queried; the DANFEs come in the report engine's preview, printed from there.
                    Assert.NotNull(IntegradorProgram.WaitWindow("^Page 1 of " + notes + "$", 60));
                    Thread.Sleep(2000);
                    IntegradorProgram.Click(IntegradorProgram.WaitWindow("^Print$"));
                    for (DateTime end = DateTime.Now.AddSeconds(30); Directory.GetFiles(printed, "*.png").Length < notes && DateTime.Now < end; Thread.Sleep(500)) { }
                }
                catch (Exception e)
                {
                    failed = e.Message;
                }
                p.Kill();
            });
            Environment.SetEnvironmentVariable("TALDARA_PRINTER_DIR", null);
            Assert.True(failed == null, failed + "\n" + result.Output);
            Assert.Equal(notes, Directory.GetFiles(printed, "*.png").Length);
        }
    }
}
