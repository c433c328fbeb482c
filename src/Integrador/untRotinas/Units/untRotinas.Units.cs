/*
 * Helper routines for an integrator: they append lines to a log file beside the executable, turn a
 * date string into local UTC offset text, inflate GZip bytes into UTF-8 text, and decide whether a
 * CNPJ may issue a given document model. The certificate overload of ValidarCliente reads a CNPJ
 * and a name from the certificate and passes them to the string overload. That overload reads and
 * rewrites cached validation strings in the shared TConfig, may query a list of authentication
 * servers in order until one answers, and saves the config through GeraXML. It then turns the
 * resulting SituacaoCliente into a user message, which is empty when nothing is to be reported.
 * GeraLog is called throughout and writes only while Config.HabilitarLog is set.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;
using Delphi = Elrevia.Delphi;

using Autenticacao;
using untClasseConfig;
namespace untRotinas.Units {
    #region Unit untRotinas
    public sealed partial class untRotinas {
        /// <summary>
        /// Opens, writes and closes the file on every call, so each entry is on disk before the
        /// method returns. Rewrite creates the file on first use and Append extends it afterwards.
        /// </summary>
        public static void GeraLog(String Log,TConfig Config)
        {
            Elrevia.Delphi.Text F = default(Elrevia.Delphi.Text);
            
            if (Config.HabilitarLog)
            {
                String DirLog = SysUtils.ExtractFilePath(Application.ExecutablePath) + "integrador.log";
                Delphi.Units.System.AssignFile(ref F,DirLog);
                if (!SysUtils.FileExists(DirLog))
                {
                    Delphi.Units.System.Rewrite(F);
                }
                else
                {
                    Delphi.Units.System.Append(F);
                }

                // An empty Log writes a bare blank line; any other text gets " em <date> as
                // <time>" appended, formatted by the current locale through DateToStr and
                // TimeToStr.
                if (Delphi.Units.System.StrComp(Log,"") == 0)
                {
                    F.WriteWideString(Log,0).WriteLn();
                }
                else
                {
                    F.WriteWideString(Log + " em " + SysUtils.DateToStr(SysUtils.Now()) + " as " + SysUtils.TimeToStr(SysUtils.Now()),0).WriteLn();
                }
                
                Delphi.Units.System.CloseFile(F);
            }
        }

        /// <summary>
        /// Parses data with the locale-dependent StrToDateTime, which throws on bad text. It then
        /// asks the machine's current time zone for the UTC offset at that moment, daylight saving
        /// included.
        /// </summary>
        public static String FusoHorario(String data)
        {
            TimeZone fuso;
            String retorno;

            fuso = TimeZone.CurrentTimeZone;
            retorno = fuso.GetUtcOffset((DateTime)SysUtils.StrToDateTime(data)).ToString();
            // TimeSpan text such as "-03:00:00" is cut to its first six characters, giving
            // "-03:00".
            retorno = Delphi.Units.System.Copy(retorno,1,6);

            return retorno;
        }


        /// <summary>
        /// Input must be GZip data. An empty decompressed payload returns an empty string.
        /// </summary>
        public static String UnZip(Byte[] value)
        {
            MemoryStream ms     = new MemoryStream(value);
            GZipStream   zip    = new GZipStream(ms,CompressionMode.Decompress);
            UTF8Encoding codec;
            String retorno;
            byte[] buffer = new byte[500000];
            MemoryStream saida = new MemoryStream();
            int lidos;

            // Read returns 0 only at end of stream, which ends the loop. All chunks are collected
            // before decoding, so a multi-byte UTF-8 character split across two reads still
            // decodes correctly.
            while ((lidos = zip.Read(buffer,0,buffer.Length)) > 0)
            {
                saida.Write(buffer,0,lidos);
            }
            codec = new UTF8Encoding();
            retorno = codec.GetString(saida.ToArray());
            saida.Close();
            Delphi.TObjectHelper.Free(codec);
            zip.Close();
            ms.Close();
            return retorno;
        }

        /// <summary>
        /// The name is 45 characters of Subject, starting three places after the 1-based position
        /// of "CN" so that "CN=" is skipped: for a Subject beginning "CN=LOJA", Pos gives 1 and the
        /// copy starts at 4, on "L".
        /// </summary>
        public static String ValidarCliente(X509Certificate2 Certificado,TConfig Config,String Modelo)
        {
            String Retorno;
            GeraLog("Valida - Busca dados no certificado",Config);
            String CNPJ = BuscaCNPJ(Certificado);
            String Razaosocial = Delphi.Units.System.Copy(Certificado.Subject,Delphi.Units.System.Pos("CN",Certificado.Subject) + 3,45);

            Retorno = ValidarCliente(CNPJ,Razaosocial,Config,Modelo);
            return Retorno;
        }

        /// <summary>
        /// Returns an empty string when use is allowed or nothing needs reporting, otherwise a
        /// message for the user. It can change Config in three ways: it fills empty Validacao
        /// fields with defaults, rewrites the field for the current model after a server round, and
        /// persists Config through GeraXML.
        /// </summary>
        public static String ValidarCliente(String CNPJ,String RazaoSocial,TConfig Config,String Modelo)
        {
            TStringList ListaServidores = null;

            // This is a process-wide setting. HTTP requests send their body at once instead of
            // waiting for a 100-Continue reply, and every later connection in the process is
            // affected too.
            System.Net.ServicePointManager.Expect100Continue = false;

            GeraLog("Valida - Iniciou rotina",Config);

            TAutenticador Autenticador;
            SituacaoCliente SituacaoCli;
            Boolean HabilitaNFe;
            int I;
            String DataValidacao,Retorno;

            Retorno = "";
            // Empty cache fields get default text so that the Copy and StrToInt calls below have
            // something to parse.
            if (Delphi.Units.System.StrComp(SysUtils.Trim(Config.ValidacaoNFe),"") == 0 )
            {
                Config.ValidacaoNFe = "1990-01-012";
            }

            if (Delphi.Units.System.StrComp(SysUtils.Trim(Config.ValidacaoNFCe),"") == 0 )
            {
                Config.ValidacaoNFCe = "21990-01-01";
            }

            if (Delphi.Units.System.StrComp(SysUtils.Trim(Config.ValidacaoSAT),"") == 0 )
            {
                Config.ValidacaoSAT = "21990-01-01";
            }

            // The layout differs by model. For "55" the field holds 10 date characters followed by
            // the status digit at position 11. For "65" and every other model the status digit
            // comes first and the date fills positions 2 to 11. StrToInt throws if the status
            // character is not a digit.
            if (Delphi.Units.System.StrComp(Modelo,"55") == 0)
            {
                DataValidacao = Delphi.Units.System.Copy(Config.ValidacaoNFe,1,10);
                SituacaoCli = (SituacaoCliente)(Byte)SysUtils.StrToInt(Delphi.Units.System.Copy(Config.ValidacaoNFe,11,1));
                HabilitaNFe = Config.HabilitaNFe;
            }
            else if (Delphi.Units.System.StrComp(Modelo,"65") == 0)
            {
                SituacaoCli = (SituacaoCliente)(Byte)SysUtils.StrToInt(Delphi.Units.System.Copy(Config.ValidacaoNFCe,1,1));
                DataValidacao = Delphi.Units.System.Copy(Config.ValidacaoNFCe,2,10);
                HabilitaNFe = Config.HabilitaNFCe;
            }
            else
            {
                SituacaoCli = (SituacaoCliente)(Byte)SysUtils.StrToInt(Delphi.Units.System.Copy(Config.ValidacaoSAT,1,1));
                DataValidacao = Delphi.Units.System.Copy(Config.ValidacaoSAT,2,10);
                HabilitaNFe = Config.HabilitaSAT;
            }


            // Apenas de validação temporaria
            if (Delphi.Units.System.StrComp(CNPJ,"11111111000111") == 0 || Delphi.Units.System.StrComp(CNPJ,"22222222000122") == 0 || Delphi.Units.System.StrComp(CNPJ,"33333333000133") == 0 || Delphi.Units.System.StrComp(CNPJ,"44444444000144") == 0 || Delphi.Units.System.StrComp(CNPJ,"55555555000155") == 0 || Delphi.Units.System.StrComp(CNPJ,"66666666000166") == 0)
            {
                // For the listed CNPJs the status is forced to Ativo. The enabled flag, the server
                // query and the config update are all skipped.
                GeraLog("Valida - Validação com sucesso por liberação antecipada",Config);
                SituacaoCli = SituacaoCliente.Ativo;
            }
            else if (HabilitaNFe)
            {
                // Before the fixed cutoff, an enabled model counts as Ativo with no server query.
                // The literal is parsed by StrToDateTime under the current locale.
                if (SysUtils.Now() <= SysUtils.StrToDateTime("2026-10-15"))
                {
                    SituacaoCli = SituacaoCliente.Ativo;
                }
                else
                {
                    // Servers are queried only for model "01" or when Ambiente starts with "1".
                    // Otherwise SituacaoCli keeps the cached status.
                    if (Delphi.Units.System.StrComp(Modelo,"01") == 0 || Delphi.Units.System.StrComp(Delphi.Units.System.Copy(Config.Ambiente,1,1),"1") == 0)
                    {
                        GeraLog("Valida - Inicia validação por webservice",Config);


                        // The query is skipped only when the cached status is Ativo and the cached
                        // date equals today's DateToStr text, so an active client is checked at
                        // most once a day per model. Any other status is rechecked on every call.
                        if (SituacaoCli != SituacaoCliente.Ativo || Delphi.Units.System.StrComp(DataValidacao,Delphi.Units.System.Copy(SysUtils.DateToStr(SysUtils.Now()),1,10)) != 0)
                        {
                            ListaServidores = new TStringList();
                            GeraLog("Valida - Criou Objeto Servidores",Config);

                            // Entries are split on '|'. The quotes keep entries that contain
                            // spaces whole.
                            ListaServidores.Delimiter = '|';
                            if (Delphi.Units.System.StrComp(Config.Autenticacao,"") == 0)
                            {
                                ListaServidores.DelimitedText = "\"US - www.tornedor.srv.example/auth\"|\"UK - www.tornedor.inf.example/auth\"|\"BR - tornedor.ddns.example/auth\"";
                            }
                            else
                            {
                                ListaServidores.DelimitedText = Config.Autenticacao;
                            }

                            GeraLog("Valida - Configurou lista de servidores",Config);

                            // http://"Pega da lista".Substring(5) + /autenticador.asmx

                         
                            for (I = 0; I <= ListaServidores.Count - 1; I++)
                            {
                                Autenticador = new TAutenticador("http://" + ListaServidores[I].Substring(5) + "/autenticador.asmx");
                                GeraLog("Valida - Configurado webservice de conexão para " + ListaServidores[I].Substring(5),Config);

                                try
                                {
                                    if (Delphi.Units.System.StrComp(Modelo,"55") == 0)
                                    {
                                        GeraLog("Valida - Inicia conexão com o servidor " + ListaServidores[I].Substring(5),Config);
                                        // Each argument passes through Cripto with "E". The name
                                        // is sent prefixed with "231201-".
                                        SituacaoCli = Autenticador.ValidaNFe(Cripto("E","USUARIO_PLACEHOLDER"),Cripto("E","SENHA_PLACEHOLDER"),Cripto("E",CNPJ),Cripto("E",("231201-" + RazaoSocial)));
                                        GeraLog("Valida - Finaliza conexão com o servidor " + ListaServidores[I].Substring(5),Config);
                                    }
                                    else if (Delphi.Units.System.StrComp(Modelo,"65") == 0)
                                    {
                                        GeraLog("Valida - Inicia conexão com o servidor " + ListaServidores[I].Substring(5),Config);
                                        SituacaoCli = Autenticador.ValidaNFCe(Cripto("E","USUARIO_PLACEHOLDER"),Cripto("E","SENHA_PLACEHOLDER"),Cripto("E",CNPJ),Cripto("E",("231201-" + RazaoSocial)));
                                        GeraLog("Valida - Finaliza conexão com o servidor " + ListaServidores[I].Substring(5),Config);
                                    }
                                    else
                                    {
                                        GeraLog("Valida - Inicia conexão com o servidor " + ListaServidores[I].Substring(5),Config);
                                        SituacaoCli = Autenticador.ValidaSAT(Cripto("E","USUARIO_PLACEHOLDER"),Cripto("E","SENHA_PLACEHOLDER"),Cripto("E",CNPJ),Cripto("E",("231201-" + RazaoSocial)));
                                        GeraLog("Valida - Finaliza conexão com o servidor " + ListaServidores[I].Substring(5),Config);
                                    }

                                    // The first server that answers without an exception ends the
                                    // loop and clears any error text left by earlier failures.
                                    Retorno = "";
                                    break;

                                }
                                catch (System.Exception E1)
                                {
                                    // On failure the message stays in Retorno and the next server
                                    // is tried. If every server fails, SituacaoCli keeps its
                                    // cached value, and for Ativo this last error is what the
                                    // method returns.
                                    Retorno = "Erro na conexão com o servidor " + ListaServidores[I] + " com a seguinte mensagem: " + 
                                    '\r' + '\r'  + E1.Message + '\r' + '\r' +  "Verifique a sua conexão com a internet acessando um site conhecido como http://www.uol.com.br. " + "Iremos continuar tentando conexão com os outros servidores da lista. Persistindo o problema " + "e com acesso normal a outros sites, por favor entre em contato com nosso suporte informando " + "a mensagem acima.";

                                    // The MessageBox blocks until the user presses OK.
                                    if (Config.ExibirMensagens == true)
                                    {
                                        MessageBox.Show(Retorno,"Erro de conexão - " + ListaServidores[I],MessageBoxButtons.OK,MessageBoxIcon.Information);
                                    }

                                }
                            }    

                            // The field is rewritten in the same layout it was read in, stamped
                            // with today's date. This happens even when every server failed, so a
                            // cached Ativo status also skips the query for the rest of the day.
                            if (Delphi.Units.System.StrComp(Modelo,"55") == 0)
                            {
                                Config.ValidacaoNFe = Delphi.Units.System.Copy(SysUtils.DateToStr(SysUtils.Now()),1,10) + SysUtils.IntToStr((int)(Byte)SituacaoCli);
                            }
                            else if (Delphi.Units.System.StrComp(Modelo,"65") == 0)
                            {
                                Config.ValidacaoNFCe = SysUtils.IntToStr((int)(Byte)SituacaoCli) + Delphi.Units.System.Copy(SysUtils.DateToStr(SysUtils.Now()),1,10);
                            }
                            else
                            {
                                Config.ValidacaoSAT = SysUtils.IntToStr((int)(Byte)SituacaoCli) + Delphi.Units.System.Copy(SysUtils.DateToStr(SysUtils.Now()),1,10);
                            }

                            // Persists the updated validation fields.
                            Config.GeraXML();
                        }
                    }
                }
            }
            else
            {
                // A model whose enable flag is off is reported as Desabilitado without any query.
                SituacaoCli = SituacaoCliente.Desabilitado;
            }

            GeraLog("Valida - Finaliza validação",Config);    
            // The list exists only when a server round ran.
            if (ListaServidores != null)
            {
                ListaServidores.Free();
            }


            // Inexistente, Inativo, Desabilitado and unknown states produce a message only for
            // model "01" or when Ambiente starts with "1". Otherwise Retorno keeps its earlier
            // value, either empty or the last connection error.
            if (SituacaoCli == SituacaoCliente.Inexistente)
            {
                if (Delphi.Units.System.StrComp(Modelo,"01") == 0 || Delphi.Units.System.StrComp(Delphi.Units.System.Copy(Config.Ambiente,1,1),"1") == 0)
                {
                    if (Delphi.Units.System.StrComp(Modelo,"01") == 0)
                    {
                        Retorno = "Esta é uma versão de Avaliação. Só é permitido o uso do ambiente de teste. Execute a opção INTEGRADOR /CONFIG e altere os dados  "  +  "da aba SAT para os valores informados para emissão em ambiente de testes definido pelo fornecedor do seu SAT";
                    }
                    else
                    {
                        Retorno = "Esta é uma versão de Avaliação. Só é permitido o uso do ambiente de homologação. Execute a opção INTEGRADOR /CONFIG e altere o ambiente para \"2 - Homologação\" e repita a operação.";
                    }
                }
            }
            else if (SituacaoCli == SituacaoCliente.Inativo)
            {
                if (Delphi.Units.System.StrComp(Modelo,"01") == 0 || Delphi.Units.System.StrComp(Delphi.Units.System.Copy(Config.Ambiente,1,1),"1") == 0)
                {
                    Retorno = "Este CNPJ não está habilitado a utilizar o integrador. Entre em contato com a NEO TI para mais informações.";
                }
            }
            else if (SituacaoCli == SituacaoCliente.Desabilitado)
            {
                if (Delphi.Units.System.StrComp(Modelo,"01") == 0 || Delphi.Units.System.StrComp(Delphi.Units.System.Copy(Config.Ambiente,1,1),"1") == 0)
                {
                    if (Delphi.Units.System.StrComp(Modelo,"55") == 0)
                    {
                        Retorno = "O Integrador está desabilitado para emitir NFes. Verifique a configuração do sistema na aba NFe. Entre em contato com a NEO TI para mais informações.";
                    }
                    else if (Delphi.Units.System.StrComp(Modelo,"65") == 0)
                    {
                        Retorno = "O Integrador está desabilitado para emitir NFCes. Verifique a configuração do sistema na aba NFCe. Entre em contato com a NEO TI para mais informações.";
                    }
                    else
                    {
                        Retorno = "O Integrador está desabilitado para emitir CFes. Verifique a configuração do sistema na aba SAT. Entre em contato com a NEO TI para mais informações.";
                    }
                }
            }
            else if (SituacaoCli == SituacaoCliente.VersaoInvalida)
            {
                // The version shown is built from "231201": character 2 ("3"), character 3 ("1")
                // and the rest from position 4 ("201"), giving "3.1.201". This message is set
                // regardless of model or Ambiente.
                Retorno = "Este CNPJ não está habilitado a usar esta versão do Integrador. (" + Delphi.Units.System.Copy("231201",2,1) + "." + Delphi.Units.System.Copy("231201",3,1) + "." + Delphi.Units.System.Copy("231201",4,8640000) + "). " + "A licença contratada para este CNPJ não possui contrato de manutenção e " + "não permite a atualização do Integrador para esta versão. Reinstale a " + "versão contratada, ou entre em contato com a NEO TI, pelo e-mail " + "suporte@tornedor.example ou pelo fone (00) 0000-0000, para " + "informações sobre a atualização para a versão mais recente.";
            }
            else if (SituacaoCli == SituacaoCliente.SenhaInvalida)
            {
                // This message is likewise set regardless of model or Ambiente.
                Retorno = "Erro #1008 na conexão com o webservice. Entre em contato com a NEO TI e informe esta mensagem de erro.";
            }
            else if (SituacaoCli != SituacaoCliente.Ativo)
            {
                // Covers any remaining status other than Ativo.
                if (Delphi.Units.System.StrComp(Modelo,"01") == 0 || Delphi.Units.System.StrComp(Delphi.Units.System.Copy(Config.Ambiente,1,1),"1") == 0)
                {
                    Retorno = "Erro desconhecido na validação. Entre em contato com a NEO TI e informe esta mensagem de erro.";
                }
            }

            return Retorno;
        }       
    }
    #endregion
}
