/*
 * Starts the program as the ERP does and checks the main form, plus the /configuraemail and
 * /contingencia jobs that rewrite Integrador.cfg. Each test runs the executable through
 * IntegradorProgram.Run, answers its message boxes from the callback, and then reads the saved
 * settings back with Config().
 */
using System.IO;
using untClasseConfig;
using Xunit;

namespace Tests.Integrador
{
    /// <summary>The program started as the ERP starts it: its main form, and the two jobs that change Integrador.cfg.</summary>
    [Collection("FormatGlobals")]
    public sealed class IntegradorStartTests : IClassFixture<IntegradorProgram>
    {
        private readonly IntegradorProgram program;

        public IntegradorStartTests(IntegradorProgram program)
        {
            this.program = program;
        }

        [Fact]
        public void WithoutSwitchTheMainFormStaysOpenUntilClosed()
        {
            string sair = null;
            bool stillOpen = false;
            var result = program.Run("", "", 90, p =>
            {
                // FormActivate names the window with the version.
                Assert.NotNull(IntegradorProgram.WaitWindow("^Integrador V23\\.1\\.031$", 60));
                // The form must still be open 3 seconds after its title appears; otherwise
                // stillOpen stays false and the test fails.
                stillOpen = !p.WaitForExit(3000);
                sair = IntegradorProgram.WaitWindow("^Sair$", 5);
                // Clicking Sair is what lets the process end, so the exit code checked below comes
                // from a normal close.
                IntegradorProgram.Click(sair);
            });
            Assert.True(stillOpen);
            Assert.False(result.TimedOut, result.Output);
            Assert.Equal(0, result.ExitCode);
        }

        [Fact]
        public void ConfiguraEmailStoresTheMailServerOfTheFile()
        {
            // Fields in order: server, port, 0 for no SSL, user, password and sender address.
            File.WriteAllText(program.In("TXT/Remessa/email.txt"), "smtp.teste.example|587|0|usuario|senha-smtp|remetente@teste.example|\r\n");
            bool answered = false;
            // Answer waits up to 60 for the success message and presses Return; answered records
            // whether it appeared.
            var result = program.Run("/configuraemail", "email.txt", 90, p => answered = IntegradorProgram.Answer("^Dados alterados com sucesso$", "Return", 60));
            Assert.True(answered, result.Output);
            Assert.Equal(0, result.ExitCode);
            TConfig c = program.Config();
            Assert.Equal("smtp.teste.example", c.ServidorSMTP);
            Assert.Equal(587, c.PortaSMTP);
            Assert.False(c.UsarSSL);
            Assert.Equal("usuario", c.UsuarioSMTP);
            Assert.Equal("senha-smtp", c.SenhaSMTP);
            Assert.Equal("remetente@teste.example", c.EmailRemetente);

            // A port that is no number stops the job before it saves: the settings stay as they were.
            File.WriteAllText(program.In("TXT/Remessa/email.txt"), "outro.example|porta|1|outro|outra|outro@example|\r\n");
            // No callback is given, because the job is expected to end without a message to
            // answer.
            result = program.Run("/configuraemail", "email.txt", 90);
            Assert.Equal(0, result.ExitCode);
            c = program.Config();
            Assert.Equal("smtp.teste.example", c.ServidorSMTP);
            // Exit code 0 with unchanged values shows the bad port stopped the job without saving.
            Assert.Equal(587, c.PortaSMTP);
        }

        [Fact]
        public void ContingenciaSwitchesTheEmissionTypeOnAndOff()
        {
            string normal = program.Config().URLNFeAutorizacao;
            bool answered = false;
            // Arguments: svc and the justification in quotes. The pattern matches the end of the
            // message naming SVC-AN.
            var result = program.Run("/contingencia", "svc \"Sem conexao com a SEFAZ\"", 90, p => answered = IntegradorProgram.Answer("ncia SVC-AN\\.$", "Return", 60));
            Assert.True(answered, result.Output);
            Assert.Equal(0, result.ExitCode);
            TConfig c = program.Config();
            // SP is not among the states of SVC-RS; the addresses follow the new emission type.
            Assert.Equal("6 - Contingência SVC-AN", c.TipoEmissao);
            Assert.Equal("Sem conexao com a SEFAZ", c.xJust);
            Assert.False(string.IsNullOrEmpty(c.dhCont));
            // The expected address comes from the same TURLWebServices lookup for SP, the
            // environment and the new type.
            Assert.Equal(new untRotinas.TURLWebServices(c.UF, c.Ambiente, "6 - Contingência SVC-AN").NFeAutorizacao, c.URLNFeAutorizacao);
            Assert.NotEqual(normal, c.URLNFeAutorizacao);

            result = program.Run("/contingencia", "desativa", 90, p => answered = IntegradorProgram.Answer("rmino da Conting.*ncia NFe$", "Return", 60));
            Assert.True(answered, result.Output);
            Assert.Equal(0, result.ExitCode);
            c = program.Config();
            Assert.Equal("1 - Normal", c.TipoEmissao);
            Assert.True(string.IsNullOrEmpty(c.xJust));
            // Switching off must bring back the address read before the test, not just any normal
            // address.
            Assert.Equal(normal, c.URLNFeAutorizacao);
        }
    }
}
