/*
 * Starts the desktop application. It first sets the global number and date formatting, then
 * initializes the application object and sets its title and help file. It next creates three
 * objects in a fixed order: the main form TfrmIntegrador, then the TDM data module, then the TDM2
 * data module. Each new instance is stored in a global so that other units can reach it. Only
 * after all three exist does it enter the message loop, which keeps running until the application
 * ends.
 */
using untIntegrador;

namespace Integrador.Units
{
    using System;
    using System.Runtime.Remoting.Channels;
    using System.Xml.Serialization;
    using System.Security.Cryptography.X509Certificates;
    using SysUtils = Elrevia.Vcl.Units.SysUtils;
    using RpDefine = Taldara.Rave.Units.RpDefine;
    using Forms = Elrevia.Vcl.Units.Forms;
    using System = Elrevia.Delphi.Units.System;
    using untIntegrador = untIntegrador.Units.untIntegrador;
    using untClasseBase = untClasseBase.Units.untClasseBase;
    using untClasseConsStatServ = untClasseConsStatServ.Units.untClasseConsStatServ;
    using untClasseCabecMsg = untClasseCabecMsg.Units.untClasseCabecMsg;
    using untClasseRetConsStatServ = untClasseRetConsStatServ.Units.untClasseRetConsStatServ;
    using untConfigurador = untConfigurador.Units.untConfigurador;
    using untClasseConfig = untClasseConfig.Units.untClasseConfig;
    using untNFeStatusServico = untNFeStatusServico.Units.untNFeStatusServico;
    using untClasseEnviNFe = untClasseEnviNFe.Units.untClasseEnviNFe;
    using untNFeRecepcao = untNFeRecepcao.Units.untNFeRecepcao;
    using untClasseRetEnvNFe = untClasseRetEnvNFe.Units.untClasseRetEnvNFe;
    using untClasseConsReciNFe = untClasseConsReciNFe.Units.untClasseConsReciNFe;
    using untClasseRetConsReciNFe = untClasseRetConsReciNFe.Units.untClasseRetConsReciNFe;
    using untNFeRetRecepcao = untNFeRetRecepcao.Units.untNFeRetRecepcao;
    using untClasseAssinaturaDigital = untClasseAssinaturaDigital.Units.untClasseAssinaturaDigital;
    using untClasseRetCancNFe = untClasseRetCancNFe.Units.untClasseRetCancNFe;
    using untClasseInutNFe = untClasseInutNFe.Units.untClasseInutNFe;
    using untClasseRetInutNFe = untClasseRetInutNFe.Units.untClasseRetInutNFe;
    using untNFeInutilizacao = untNFeInutilizacao.Units.untNFeInutilizacao;
    using untClasseConsSitNFe = untClasseConsSitNFe.Units.untClasseConsSitNFe;
    using untClasseRetConsSitNFe = untClasseRetConsSitNFe.Units.untClasseRetConsSitNFe;
    using untNFeConsulta = untNFeConsulta.Units.untNFeConsulta;
    using untRotinas = untRotinas.Units.untRotinas;
    using untClasseConsCad = untClasseConsCad.Units.untClasseConsCad;
    using untClasseRetConsCad = untClasseRetConsCad.Units.untClasseRetConsCad;
    using untCadConsultaCadastro = untCadConsultaCadastro.Units.untCadConsultaCadastro;
    using DMDanfe = DMDanfe.Units.DMDanfe;
    using untDanfe = untDanfe.Units.untDanfe;
    using untEnviaContingencia = untEnviaContingencia.Units.untEnviaContingencia;
    using untClasseProcNFe = untClasseProcNFe.Units.untClasseProcNFe;
    using untEmail = untEmail.Units.untEmail;
    using untValidador = untValidador.Units.untValidador;
    using untNFeConsultaLote = untNFeConsultaLote.Units.untNFeConsultaLote;
    using untNFeInutilizacaoLote = untNFeInutilizacaoLote.Units.untNFeInutilizacaoLote;
    using untCadConsultaCadastroLote = untCadConsultaCadastroLote.Units.untCadConsultaCadastroLote;
    using untImagem = untImagem.Units.untImagem;
    using untClasseEnvDPEC = untClasseEnvDPEC.Units.untClasseEnvDPEC;
    using untClasseConsDPEC = untClasseConsDPEC.Units.untClasseConsDPEC;
    using untClasseRetConsDPEC = untClasseRetConsDPEC.Units.untClasseRetConsDPEC;
    using SCEConsultaRFB = SCEConsulta.Units.SCEConsultaRFB;
    using SCERecepcaoRFB = SCERecepcao.Units.SCERecepcaoRFB;
    using untImporta = untImporta.Units.untImporta;
    using untRecuperaRetorno = untRecuperaRetorno.Units.untRecuperaRetorno;
    using untContabilidade = untContabilidade.Units.untContabilidade;
    using untGeraPDFLote = untGeraPDFLote.Units.untGeraPDFLote;
    using untVerificaValidade = untVerificaValidade.Units.untVerificaValidade;
    using untGeraPDF = untGeraPDF.Units.untGeraPDF;
    using untClasseProcCancNFe = untClasseProcCancNFe.Units.untClasseProcCancNFe;
    using untClasseCertificadoDigital = untClasseCertificadoDigital.Units.untClasseCertificadoDigital;
    using untVisualizador = untVisualizador.Units.untVisualizador;
    using untRecuperaRetornoLote = untRecuperaRetornoLote.Units.untRecuperaRetornoLote;
    using untClasseEnvEvento = untClasseEnvEvento.Units.untClasseEnvEvento;
    using untRecepcaoEvento = untRecepcaoEvento.Units.untRecepcaoEvento;
    using untClasseRetEnvEvento = untClasseRetEnvEvento.Units.untClasseRetEnvEvento;
    using untGerenciador = untGerenciador.Units.untGerenciador;
    using untGerenciadorEnviar = untGerenciadorEnviar.Units.untGerenciadorEnviar;
    using untGerenciadorGeral = untGerenciadorGeral.Units.untGerenciadorGeral;
    using untGerenciadorInutilizar = untGerenciadorInutilizar.Units.untGerenciadorInutilizar;
    using untClasseProcEvento = untClasseProcEvento.Units.untClasseProcEvento;
    using untGerenciadorContabilidade = untGerenciadorContabilidade.Units.untGerenciadorContabilidade;
    using untClasseRetDownloadNFe = untClasseRetDownloadNFe.Units.untClasseRetDownloadNFe;
    using untNFeDownloadNF = untNFeDownloadNF.Units.untNFeDownloadNF;
    using untContabilidadeCanc = untContabilidadeCanc.Units.untContabilidadeCanc;
    using untQRCode = untQRCode.Units.untQRCode;
    using untEnviaNFe = untEnviaNFe.Units.untEnviaNFe;
    using untCCe = untCCe.Units.untCCe;
    using untClasseDistDFeInt = untClasseDistDFeInt.Units.untClasseDistDFeInt;
    using NFeDistribuicaoDFe = DistribuicaoDFe.Units.NFeDistribuicaoDFe;
    using untClasseRetdistDFeInt = untClasseRetdistDFeInt.Units.untClasseRetdistDFeInt;
    using untClasseResNFe = untClasseResNFe.Units.untClasseResNFe;
    using untConsts = untConsts.Units.untConsts;
    using untVars = untVars.Units.untVars;
    using NFeStatusServico4 = StatusServico.Units.NFeStatusServico4;
    using NFeStatusServico4SVANHOM = StatusServicoSVANHOM.Units.NFeStatusServico4SVANHOM;
    using NFeStatusServico4SVANPRO = StatusServicoSVANPRO.Units.NFeStatusServico4SVANPRO;
    using NFeAutorizacao4 = Autorizacao.Units.NFeAutorizacao4;
    using NFeAutorizacao4SVAN = AutorizacaoSVAN.Units.NFeAutorizacao4SVAN;
    using untClasseCancNFe = untClasseCancNFe.Units.untClasseCancNFe;
    using NFeRetAutorizacao4 = RetAutorizacao.Units.NFeRetAutorizacao4;
    using NFeRetAutorizacao4SVAN = RetAutorizacaoSVAN.Units.NFeRetAutorizacao4SVAN;
    using NFeEvvoNextocolo4 = Consulta.Units.NFeEvvoNextocolo4;
    using NFeEvvoNextocolo4SVANHOM = ConsultaSVANHOM.Units.NFeEvvoNextocolo4SVANHOM;
    using NFeEvvoNextocolo4SVANPRO = ConsultaSVANPRO.Units.NFeEvvoNextocolo4SVANPRO;
    using CadConsultaCadastro4 = ConsultaCadastro.Units.CadConsultaCadastro4;
    using NFeInutilizacao4 = Inutilizacao.Units.NFeInutilizacao4;
    using NFeInutilizacao4SVANHOM = InutilizacaoSVANHOM.Units.NFeInutilizacao4SVANHOM;
    using NFeInutilizacao4SVANPRO = InutilizacaoSVANPRO.Units.NFeInutilizacao4SVANPRO;
    using NFerecepcaoeventoSVAN = RecepcaoEventoSVAN.Units.NFerecepcaoeventoSVAN;
    using NFeRecepcaoEvento4 = RecepcaoEvento.Units.NFeRecepcaoEvento4;
    using NFeRecepcaoEventoAN = RecepcaoEventoAN.Units.NFeRecepcaoEventoAN;
    using untConnect = untConnect.Units.untConnect;
    using untGerenciadorDanfeCliente = untGerenciadorDanfeCliente.Units.untGerenciadorDanfeCliente;
    using untSATConsultarSAT = untSATConsultarSAT.Units.untSATConsultarSAT;
    using untSATConsultarStatusOperacional = untSATConsultarStatusOperacional.Units.untSATConsultarStatusOperacional;
    using untClasseSATCFe = untClasseSATCFe.Units.untClasseSATCFe;
    using untSATEnviarDadosVenda = untSATEnviarDadosVenda.Units.untSATEnviarDadosVenda;
    using untTrataStrings = untTrataStrings.Units.untTrataStrings;
    using untTestaNTs = untTestaNTs.Units.untTestaNTs;
    using DMCFe = DMCFe.Units.DMCFe;
    using untSATCancelarUltimaVenda = untSATCancelarUltimaVenda.Units.untSATCancelarUltimaVenda;
    using untClasseSATCancelamento = untClasseSATCancelamento.Units.untClasseSATCancelamento;
    using untSenhaADM = untSenhaADM.Units.untSenhaADM;
    using autenticador = Autenticacao.Units.autenticador;
    using untDFeConsulta = untDFeConsulta.Units.untDFeConsulta;
    using untClasseResEvento = untClasseResEvento.Units.untClasseResEvento;
    using untGeraPDFCCe = untGeraPDFCCe.Units.untGeraPDFCCe;
    using untConnectString = untConnectString.Units.untConnectString;
    using Windows = Elrevia.Vcl.Units.Windows;


    /// <summary>
    /// Holds only the static entry routine and keeps no state of its own. Everything it creates
    /// lives in globals that belong to other units.
    /// </summary>
    public sealed class Integrador
    {

        /// <summary>
        /// The UI thread must run in a single-threaded COM apartment, so the attribute has to stay
        /// on the entry routine. Without it, windowed and COM-based components used by the forms
        /// may fail or act oddly.
        /// </summary>
        [STAThread]
        public static void ago()
        {
            // The four formatting globals are set before any form or module exists. Any value
            // those objects format or parse while being created therefore already uses a period
            // for thousands, a comma for decimals, and year-month-day dates joined by hyphens.
            SysUtils.ThousandSeparator = ".";
            SysUtils.DecimalSeparator = ",";
            SysUtils.DateSeparator = "-";
            // The format order yyyy-MM-dd works together with the hyphen set just above. Changing
            // only one of these two settings would make date text that no longer matches what the
            // other expects.
            SysUtils.ShortDateFormat = "yyyy-MM-dd";
            // The application window handle is turned into text and given to the Rave report unit
            // as its DataID. This happens before Initialize and before any data module that might
            // produce reports is created.
            RpDefine.DataID = Forms.Application.Handle.ToString();
            // Initialize must run before any CreateForm call. The settings on the next lines are
            // applied to the same Application object before the message loop starts.
            Forms.Application.Initialize();
            Forms.Application.MainFormOnTaskBar = true;
            Forms.Application.Title = "Integrador NFe";
            // The help file path is absolute, so it stays the same wherever the program is
            // installed. Help lookups only find the file if it exists at exactly that location.
            Forms.Application.HelpFile = @"D:\NFeN2v4\Integrador.hlp";
            {
                // CreateForm takes an untyped ref object, so the current global is copied into a
                // local object variable. After the call, the variable holds the new instance,
                // which is cast back to its typed global.
                object mainForm;
                var mainApplication = Forms.Application;
                mainForm = untIntegrador.frmIntegrador;
                // The form created first by the application becomes its main form. TfrmIntegrador
                // must stay first so that closing it ends Run.
                mainApplication.CreateForm(typeof(TfrmIntegrador), ref mainForm);
                // The as cast gives null if CreateForm returned an object of another type. In that
                // case the global is silently left empty instead of throwing an exception.
                untIntegrador.frmIntegrador = mainForm as TfrmIntegrador;
                {
                    object danfeModule;
                    var danfeApplication = Forms.Application;
                    // The TDM data module is created the same way as the main form. It follows
                    // that form, so it is not the main form and its lifetime is tied to the
                    // application rather than driving it.
                    danfeModule = DMDanfe.DM;
                    danfeApplication.CreateForm(typeof(global::DMDanfe.TDM), ref danfeModule);
                    // The new TDM instance is written to the global DMDanfe.DM through an as cast.
                    // Code that reads DM before this line runs sees whatever value the global held
                    // beforehand.
                    DMDanfe.DM = danfeModule as global::DMDanfe.TDM;
                    {
                        object cfeModule;
                        var cfeApplication = Forms.Application;
                        // TDM2 is created last. This means the main form and the first data module
                        // can be reached through their globals while it is being built, but TDM2
                        // itself cannot be reached through DM2 until the next assignment.
                        cfeModule = DMCFe.DM2;
                        cfeApplication.CreateForm(typeof(global::DMCFe.TDM2), ref cfeModule);
                        DMCFe.DM2 = cfeModule as global::DMCFe.TDM2;
                        // Run sits in the innermost block, so it starts only after all three
                        // objects exist. It blocks until the main form closes, and the entry
                        // routine returns when it does.
                        Forms.Application.Run();
                    }
                }
            }
        }

    }

}
