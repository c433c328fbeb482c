using System;
using System.Security.Cryptography.X509Certificates;

namespace Connect
{
    /// <summary>
    /// Connect.exe, started by the Integrador program (untConnect) from its Connect folder:
    ///   SENHA modelo funcao tipoEmissao "remessa.xml" "retorno.xml"  (one web-service call)
    ///   SENHA email "paramfile" | SENHA googleauth void | SENHA recover "file"
    /// </summary>
    static class Program
    {
        // The fixed first argument untConnect passes on every command line.
        internal const string Senha = "SENHA_PLACEHOLDER";

        public static ClassConfig Config;
        public static X509Certificate2 Certificado;
        // Invoice model of the call: "55" NF-e, "65" NFC-e.
        public static string Modelo;
        // Event service: "A" national (AN), "R" SVRS, "" the state's own.
        public static string ambienteEvento = "";

        static int Main(string[] args)
        {
            if (args.Length < 3 || args[0] != Senha)
                return 2;

            Config = (ClassConfig)new ClassConfig().GerarObjeto();

            switch (args[1])
            {
                case "email":
                    // Only the Gmail route needs the certificate (its CNPJ names the sign-in).
                    if (Config.ServidorSMTP.Trim().ToLower() == "smtp.gmail.com")
                        CarregaCertificado();
                    string erro = ClassEmail.Enviar(args[2])[1];
                    Console.Error.Write(erro);
                    return erro == "" ? 0 : 1;
                case "googleauth":
                    CarregaCertificado();
                    return ClassOAUTH.GoogleAuth() ? 0 : 1;
                case "recover":
                    CarregaCertificado();
                    ClassRecover.Recuperar(args[2]);
                    return 0;
            }

            if (args.Length < 6)
                return 2;
            Modelo = args[1];
            string funcao = args[2], tipoemissao = args[3], remessa = args[4], retorno = args[5];
            ambienteEvento = funcao == "recepcaoeventoan" ? "A" : funcao == "recepcaoeventors" ? "R" : "";
            CarregaCertificado();

            switch (funcao)
            {
                case "nfestatusservico":
                    return Resultado(new ClassStatusServico().Enviar(tipoemissao, remessa, retorno));
                case "nferecepcao":
                    return Resultado(new ClassRecepcao().Enviar(tipoemissao, remessa, retorno));
                case "nferetrecepcao":
                    return Resultado(new ClassRetRecepcao().Enviar(tipoemissao, remessa, retorno));
                case "nfeconsulta":
                    return Resultado(new ClassConsulta().Enviar(tipoemissao, remessa, retorno));
                case "nfeinutilizacao":
                    return Resultado(new ClassInutilizacao().Enviar(tipoemissao, remessa, retorno));
                case "recepcaoevento":
                case "recepcaoeventoan":
                case "recepcaoeventors":
                    return Resultado(new ClassRecepcaoEvento().Enviar(tipoemissao, remessa, retorno));
                case "cadconsultacadastro":
                    return Resultado(new ClassCadConsultaCadastro().Enviar(tipoemissao, remessa, retorno));
                case "nfedistribuicaodfe":
                    return Resultado(new ClassDistribuicaoDFe().Enviar(tipoemissao, remessa, retorno));
            }
            return 2;
        }

        // The configured certificate file and password, or the personal store when no password
        // is set.
        static void CarregaCertificado()
        {
            Certificado = Certificate.ObterCertificadoRepositorio(Config.ArqCertificadoDigital, Config.SenhaCertificadoDigital);
        }

        static int Resultado(bool enviado)
        {
            return enviado ? 0 : 1;
        }
    }
}
