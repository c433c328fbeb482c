/*
 * Gives a test class a temporary folder, a two-day self-signed certificate made with the openssl
 * command, and a fresh Integrador.cfg that points the XML folders and certificate there. Dispose
 * undoes all of it. An existing Integrador.cfg is set aside as .saved and moved back afterwards.
 */
using System;
using System.Diagnostics;
using System.IO;
using untClasseConfig;
using Xunit;

namespace Tests.Integrador
{
    /// <summary>
    /// One working folder, one test certificate (made with openssl) and one Integrador.cfg for a test
    /// class. The program keeps its settings beside the running executable, and its date format is a
    /// global of SysUtils: the classes run in the FormatGlobals collection, one test at a time.
    /// </summary>
    public sealed class IntegradorSetup : IDisposable
    {
        /// <summary>
        /// A GUID in the name keeps each fixture's folder distinct.
        /// </summary>
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "integrador-" + Guid.NewGuid().ToString("N"));
        public readonly string CfgFile;
        private readonly string savedCfg;
        /// <summary>
        /// Field initializers run before the constructor body, so these capture the values in force
        /// before it overwrites them.
        /// </summary>
        private readonly string savedDateSeparator = Elrevia.Vcl.Units.SysUtils.DateSeparator;
        private readonly string savedShortDateFormat = Elrevia.Vcl.Units.SysUtils.ShortDateFormat;

        public IntegradorSetup()
        {
            Directory.CreateDirectory(Folder);
            // As Integrador.Main sets it before anything runs.
            Elrevia.Vcl.Units.SysUtils.DateSeparator = "-";
            Elrevia.Vcl.Units.SysUtils.ShortDateFormat = "yyyy-MM-dd";
            string pfx = Path.Combine(Folder, "cert.pfx");
            Run("req -x509 -newkey rsa:2048 -nodes -days 2 -subj \"/CN=EMPRESA TESTE LTDA:12345678000195\" -keyout key.pem -out cert.pem");
            // The legacy PBE-SHA1-3DES and sha1 options produce a PKCS#12 file that older PFX
            // readers can open. The password matches SenhaCertificadoDigital.
            Run("pkcs12 -export -certpbe PBE-SHA1-3DES -keypbe PBE-SHA1-3DES -macalg sha1 -inkey key.pem -in cert.pem -out cert.pfx -passout pass:teste");

            CfgFile = Path.Combine(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), "Integrador.cfg");
            if (File.Exists(CfgFile))
            {
                savedCfg = CfgFile + ".saved";
                File.Copy(CfgFile, savedCfg, true);
                File.Delete(CfgFile);
            }
            // Both XML folders point at Folder, and GeraXML is called only after every field is
            // set.
            TConfig config = (TConfig)new TConfig().GerarObjeto();
            config.PastaSchemas = Path.Combine(Path.GetDirectoryName(typeof(IntegradorSetup).Assembly.Location), "Schemas");
            config.PastaXMLRemessa = Folder;
            config.PastaXMLRetorno = Folder;
            config.ArqCertificadoDigital = pfx;
            config.SenhaCertificadoDigital = "teste";
            config.ExibirMensagens = false;
            config.UF = "35 - SP";
            config.Ambiente = "2 - Homologação";
            config.VersaoQRCode = "2";
            config.IdCSC = "1";
            config.CSC = "TOKEN-CSC";
            config.URLNFCeConsultaQRCode = "https://nfce.example/qrcode?";
            config.GeraXML();
        }

        private void Run(string args)
        {
            var info = new ProcessStartInfo("openssl", args) { WorkingDirectory = Folder, UseShellExecute = false, RedirectStandardError = true };
            using (Process p = Process.Start(info))
            {
                // Standard error is drained before WaitForExit so a full pipe cannot block
                // openssl; the output is dropped.
                p.StandardError.ReadToEnd();
                p.WaitForExit();
            }
        }

        public void Dispose()
        {
            Elrevia.Vcl.Units.SysUtils.DateSeparator = savedDateSeparator;
            Elrevia.Vcl.Units.SysUtils.ShortDateFormat = savedShortDateFormat;
            // The generated file is deleted first because File.Move fails when its target exists.
            File.Delete(CfgFile);
            if (savedCfg != null)
            {
                File.Move(savedCfg, CfgFile);
            }
            Directory.Delete(Folder, true);
        }
    }
}
