/*
 * Runs as the start form and, on its first show, dispatches on the command line: ParamStr(1)
 * selects one of many switches, and each switch creates one task form through
 * Application.CreateForm, copies the remaining positional arguments into that form's unit-level
 * variables, shows it modally, frees it and ends the process with Environment.Exit(0). Before
 * dispatching, FormShow moves a pending updater into place and loads the shared configuration
 * object, filling in the web service URLs when the authorization URL is blank, then writes it back
 * with GeraXML. SetaContingencia and SetaEmail change the same configuration for the /contingencia
 * and /configuraemail switches and also finish with GeraXML, and SetaContingencia shares
 * SetaWebservices with FormShow. When no switch matches, FormShow just returns and this form stays
 * open.
 */
namespace untIntegrador
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.IO;
    using Elrevia.Delphi;
    using Elrevia.Vcl;
    using Elrevia.Vcl.Units;
    using DelphiSystem = Elrevia.Delphi.Units.System;
    using static untIntegrador.Units.untIntegrador;
    using static untSenhaADM.Units.untSenhaADM;
    using static untConfigurador.Units.untConfigurador;
    using static untGerenciador.Units.untGerenciador;
    using static untDanfe.Units.untDanfe;
    using static untCCe.Units.untCCe;
    using static untEmail.Units.untEmail;
    using static untNFeStatusServico.Units.untNFeStatusServico;
    using static untEnviaNFe.Units.untEnviaNFe;
    using static untNFeRecepcao.Units.untNFeRecepcao;
    using static untNFeRetRecepcao.Units.untNFeRetRecepcao;
    using static untNFeInutilizacao.Units.untNFeInutilizacao;
    using static untNFeInutilizacaoLote.Units.untNFeInutilizacaoLote;
    using static untNFeConsulta.Units.untNFeConsulta;
    using static untNFeConsultaLote.Units.untNFeConsultaLote;
    using static untCadConsultaCadastro.Units.untCadConsultaCadastro;
    using static untCadConsultaCadastroLote.Units.untCadConsultaCadastroLote;
    using static untEnviaContingencia.Units.untEnviaContingencia;
    using static untValidador.Units.untValidador;
    using static untImporta.Units.untImporta;
    using static untRecuperaRetorno.Units.untRecuperaRetorno;
    using static untRecuperaRetornoLote.Units.untRecuperaRetornoLote;
    using static untContabilidade.Units.untContabilidade;
    using static untVerificaValidade.Units.untVerificaValidade;
    using static untGeraPDF.Units.untGeraPDF;
    using static untGeraPDFLote.Units.untGeraPDFLote;
    using static untGeraPDFCCe.Units.untGeraPDFCCe;
    using static untVisualizador.Units.untVisualizador;
    using static untRecepcaoEvento.Units.untRecepcaoEvento;
    using static untNFeDownloadNF.Units.untNFeDownloadNF;
    using static untDFeConsulta.Units.untDFeConsulta;
    using static untSATConsultarSAT.Units.untSATConsultarSAT;
    using static untSATConsultarStatusOperacional.Units.untSATConsultarStatusOperacional;
    using static untSATEnviarDadosVenda.Units.untSATEnviarDadosVenda;
    using static untSATCancelarUltimaVenda.Units.untSATCancelarUltimaVenda;

    [TUnitName("untIntegrador")]
    public partial class TfrmIntegrador : TForm
    {
        /// <summary>The class reference the start and the dispatcher pass to CreateForm.</summary>
        public sealed class MetaTfrmIntegrador : global::Elrevia.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3
        {
            /// <summary>
            /// The single shared class reference; every dispatch branch in the sibling forms' units
            /// uses its own Instance the same way, so no new metaclass object is built per form
            /// creation.
            /// </summary>
            public static readonly MetaTfrmIntegrador Instance = new MetaTfrmIntegrador();
            /// <summary>
            /// Hands the runtime type handle of TfrmIntegrador to the framework base, which is how
            /// CreateForm knows which concrete form class to construct from this reference.
            /// </summary>
            public MetaTfrmIntegrador() : base(typeof(TfrmIntegrador).TypeHandle) { }
        }
        /// <summary>
        /// Selection is cleared in FormActivate and again on every click, so the list never keeps a
        /// highlighted item.
        /// </summary>
        public TListBox ListBox1;
        public TPanel Panel1;
        public TLabel Label2;
        /// <summary>
        /// Clicking this panel closes the form through pnlSairClick, and entering it with the mouse
        /// calls MarcaBotao with the panel as Sender.
        /// </summary>
        public TPanel pnlSair;
        public TLabel Label3;
        public TImage Image2;
        /// <summary>
        /// Receives "V." plus the version text built in FormActivate each time the form activates.
        /// </summary>
        public TLabel lblVersao;
        public TLabel Label1;
        public TImage Image1;
        public TLabel Label4;
        
        /// <summary>
        /// Does all of its work before the form is seen: each recognised switch ends the process
        /// inside this handler, so only a run with no recognised first argument ever reaches the
        /// visible main form.
        /// </summary>
        public void FormShow(object Sender)
        {
            // A pending updater is present only as Update.upd; the old Update.exe and its .config
            // are deleted first so the two renames below have free target names.
            if (SysUtils.FileExists(SysUtils.ExtractFilePath(Application.ExecutablePath) + "Update.upd"))
            {
                // All paths here are built from the executable's folder rather than the current
                // directory, so the swap works however the program was launched.
                SysUtils.DeleteFile(SysUtils.ExtractFilePath(Application.ExecutablePath) + "Update.exe");
                SysUtils.DeleteFile(SysUtils.ExtractFilePath(Application.ExecutablePath) + "Update.exe.config");
                // The .upd.config rename follows the .upd rename; the two pairs are handled
                // independently, so a missing .upd.config only leaves Update.exe.config deleted
                // without replacement.
                SysUtils.RenameFile(SysUtils.ExtractFilePath(Application.ExecutablePath) + "Update.upd", SysUtils.ExtractFilePath(Application.ExecutablePath) + "Update.exe");
                SysUtils.RenameFile(SysUtils.ExtractFilePath(Application.ExecutablePath) + "Update.upd.config", SysUtils.ExtractFilePath(Application.ExecutablePath) + "Update.exe.config");
            }
            
            // The freshly constructed object only serves to call GerarObjeto; the variable is then
            // replaced by the object that call returns, and that returned object is the one freed
            // below.
            untClasseConfig.TConfig Config = new untClasseConfig.TConfig();
            Config = (untClasseConfig.TConfig)(Config.GerarObjeto());
            
            // A blank or whitespace-only authorization URL is taken to mean the URL set was never
            // filled, so the authentication list is set and all web service URLs are recomputed
            // from UF, Ambiente and the two emission types.
            if (string.IsNullOrEmpty(SysUtils.Trim(Config.URLNFeAutorizacao)))
            {
                Config.Autenticacao = "\"US - www.auth-us.example/auth\"|\"UK - www.auth-uk.example/auth\"|\"BR - auth-br.example/auth\"";
                SetaWebservices(Config);
            }
            
            // Written back unconditionally, so even a run that changed nothing rewrites the
            // configuration before any task form reads it.
            Config.GeraXML();
            Config.Free();
            
            // Passed by reference to CreateForm, which stores the new form in it; each branch
            // preloads it with the current unit variable and then casts the result back into that
            // variable so the task form's own unit sees the instance.
            object Formulario;
            
            // Every switch comparison lowercases ParamStr(1), so "/CONFIG" and "/config" are the
            // same switch.
            if (DelphiSystem.ParamStr(1).ToLower() == "/config")
            {
                Formulario = frmSenhaADM;
                Forms.Application.CreateForm(untSenhaADM.TfrmSenhaADM.MetaTfrmSenhaADM.Instance, ref Formulario);
                frmSenhaADM = Formulario as untSenhaADM.TfrmSenhaADM;
                // The password form runs first and sets SenhaADMValida; the configurator opens
                // only when that flag is true after the modal dialog closes.
                frmSenhaADM.ShowModal();
                
                if (SenhaADMValida)
                {
                    Formulario = frmConfigurador;
                    Forms.Application.CreateForm(untConfigurador.TfrmConfigurador.MetaTfrmConfigurador.Instance, ref Formulario);
                    frmConfigurador = Formulario as untConfigurador.TfrmConfigurador;
                    frmConfigurador.ShowModal();
                    frmConfigurador.Free();
                }
                
                // Exits whether or not the password was accepted, so /config never falls through
                // to the main form.
                Environment.Exit(0);
            }
            else if (DelphiSystem.ParamStr(1).ToLower() == "/gerenciador")
            {
                Formulario = frmGerenciador;
                Forms.Application.CreateForm(untGerenciador.TfrmGerenciador.MetaTfrmGerenciador.Instance, ref Formulario);
                frmGerenciador = Formulario as untGerenciador.TfrmGerenciador;
                frmGerenciador.ShowModal();
                frmGerenciador.Free();
                Environment.Exit(0);
            }
            else
            {
                // The remaining switches are tested in order by exact lowercase match; the first
                // match wins and an unknown switch matches none of them.
                if (DelphiSystem.ParamStr(1).ToLower() == "/danfe")
                {
                    Formulario = frmDanfe;
                    Forms.Application.CreateForm(untDanfe.TfrmDanfe.MetaTfrmDanfe.Instance, ref Formulario);
                    frmDanfe = Formulario as untDanfe.TfrmDanfe;
                    // Argument 2 is the file to print; every argument copied in this branch is
                    // lowercased, including the printer name.
                    ArquivoDANFE = DelphiSystem.ParamStr(2).ToLower();
                    
                    // The copy count is optional and is recognised only by whether argument 3
                    // parses as an integer: if StrToInt throws, the catch branch reads the same
                    // positions as printer and preview flag instead.
                    try
                    {
                        // The parsed integer is discarded; the call only serves as a test, and
                        // NumeroCopias keeps the text form of the argument.
                        SysUtils.StrToInt(DelphiSystem.ParamStr(3).ToLower());
                        NumeroCopias = DelphiSystem.ParamStr(3).ToLower();
                        
                        // A printer name is assumed to be longer than one character while the
                        // preview flag is one character, so length alone decides which of the two
                        // argument 4 holds. Example: "/danfe nota.xml 2 s" gives copies "2", no
                        // printer and Visualizar "s".
                        if (DelphiSystem.ParamStr(4).Length > 1)
                        {
                            Impressora = DelphiSystem.ParamStr(4).ToLower();
                            Visualizar = DelphiSystem.ParamStr(5).ToLower();
                        }
                        else
                        {
                            Impressora = "";
                            Visualizar = DelphiSystem.ParamStr(4).ToLower();
                        }
                    }
                    catch (Exception)
                    {
                        // Example: "/danfe nota.xml hp s" fails StrToInt on "hp", so copies stay
                        // empty, Impressora is "hp" and Visualizar is "s"; "/danfe nota.xml s"
                        // leaves Impressora empty and Visualizar "s".
                        NumeroCopias = "";
                        
                        if (DelphiSystem.ParamStr(3).Length > 1)
                        {
                            Impressora = DelphiSystem.ParamStr(3).ToLower();
                            Visualizar = DelphiSystem.ParamStr(4).ToLower();
                        }
                        else
                        {
                            Impressora = "";
                            Visualizar = DelphiSystem.ParamStr(3).ToLower();
                        }
                    }
                    
                    frmDanfe.ShowModal();
                    // The data module is freed before the form itself; the /cce branch below does
                    // the same with the same data module.
                    DMDanfe.Units.DMDanfe.DM.Free();
                    frmDanfe.Free();
                    Environment.Exit(0);
                }
                else if (DelphiSystem.ParamStr(1).ToLower() == "/cce")
                {
                    Formulario = frmCCe;
                    Forms.Application.CreateForm(untCCe.TfrmCCe.MetaTfrmCCe.Instance, ref Formulario);
                    frmCCe = Formulario as untCCe.TfrmCCe;
                    // Parsed exactly like /danfe, but into the CCe-specific variables, so a copy
                    // count, printer and preview flag follow the file in the same optional order.
                    ArquivoCCe = DelphiSystem.ParamStr(2).ToLower();
                    
                    try
                    {
                        SysUtils.StrToInt(DelphiSystem.ParamStr(3).ToLower());
                        NumeroCopiasCCe = DelphiSystem.ParamStr(3).ToLower();
                        
                        if (DelphiSystem.ParamStr(4).Length > 1)
                        {
                            ImpressoraCCe = DelphiSystem.ParamStr(4).ToLower();
                            VisualizarCCe = DelphiSystem.ParamStr(5).ToLower();
                        }
                        else
                        {
                            ImpressoraCCe = "";
                            VisualizarCCe = DelphiSystem.ParamStr(4).ToLower();
                        }
                    }
                    catch (Exception)
                    {
                        NumeroCopiasCCe = "";
                        
                        if (DelphiSystem.ParamStr(3).Length > 1)
                        {
                            ImpressoraCCe = DelphiSystem.ParamStr(3).ToLower();
                            VisualizarCCe = DelphiSystem.ParamStr(4).ToLower();
                        }
                        else
                        {
                            ImpressoraCCe = "";
                            VisualizarCCe = DelphiSystem.ParamStr(3).ToLower();
                        }
                    }
                    
                    frmCCe.ShowModal();
                    DMDanfe.Units.DMDanfe.DM.Free();
                    frmCCe.Free();
                    Environment.Exit(0);
                }
                else if (DelphiSystem.ParamStr(1).ToLower() == "/email")
                {
                    // Only the file argument is taken; any further arguments are ignored.
                    Formulario = frmEmail;
                    Forms.Application.CreateForm(untEmail.TfrmEmail.MetaTfrmEmail.Instance, ref Formulario);
                    frmEmail = Formulario as untEmail.TfrmEmail;
                    ArquivoEmail = DelphiSystem.ParamStr(2).ToLower();
                    frmEmail.ShowModal();
                    frmEmail.Free();
                    Environment.Exit(0);
                }
                else if (DelphiSystem.ParamStr(1).ToLower() == "/nfestatusservico")
                {
                    Formulario = frmNFeStatusServico;
                    Forms.Application.CreateForm(untNFeStatusServico.TfrmNFeStatusServico.MetaTfrmNFeStatusServico.Instance, ref Formulario);
                    frmNFeStatusServico = Formulario as untNFeStatusServico.TfrmNFeStatusServico;
                    
                    // Model and bit setting may come in either order: when argument 2 is "55" or
                    // "65" it is the model and argument 3 the bits, otherwise the two are swapped.
                    if (DelphiSystem.ParamStr(2).ToLower() == "55" || DelphiSystem.ParamStr(2).ToLower() == "65")
                    {
                        ModeloStatus = DelphiSystem.ParamStr(2).ToLower();
                        untVars.Units.untVars.bits = DelphiSystem.ParamStr(3).ToLower();
                    }
                    else
                    {
                        untVars.Units.untVars.bits = DelphiSystem.ParamStr(2).ToLower();
                        ModeloStatus = DelphiSystem.ParamStr(3).ToLower();
                    }
                    
                    // Any model other than "55" or "65", including an empty one when arguments are
                    // missing, falls back to "55". Example: "/nfestatusservico 32" sets bits "32",
                    // reads an empty argument 3 as model and ends with model "55".
                    if (ModeloStatus != "55" && ModeloStatus != "65")
                    {
                        ModeloStatus = "55";
                    }
                    
                    frmNFeStatusServico.ShowModal();
                    frmNFeStatusServico.Free();
                    Environment.Exit(0);
                }
                else if (DelphiSystem.ParamStr(1).ToLower() == "/envianfe")
                {
                    Formulario = frmEnviaNFe;
                    Forms.Application.CreateForm(untEnviaNFe.TfrmEnviaNFe.MetaTfrmEnviaNFe.Instance, ref Formulario);
                    frmEnviaNFe = Formulario as untEnviaNFe.TfrmEnviaNFe;
                    // Same optional copy-count test as /danfe, but without a preview flag: a
                    // numeric argument 3 means printer in argument 4, otherwise argument 3 is the
                    // printer.
                    ArquivoEnv = DelphiSystem.ParamStr(2).ToLower();
                    
                    try
                    {
                        SysUtils.StrToInt(DelphiSystem.ParamStr(3).ToLower());
                        NumeroCopiasEnv = DelphiSystem.ParamStr(3).ToLower();
                        ImpressoraEnv = DelphiSystem.ParamStr(4).ToLower();
                    }
                    catch (Exception)
                    {
                        NumeroCopiasEnv = "";
                        ImpressoraEnv = DelphiSystem.ParamStr(3).ToLower();
                    }
                    
                    frmEnviaNFe.ShowModal();
                    frmEnviaNFe.Free();
                    Environment.Exit(0);
                }
                else if (DelphiSystem.ParamStr(1).ToLower() == "/nferecepcao")
                {
                    Formulario = frmNFeRecepcao;
                    Forms.Application.CreateForm(untNFeRecepcao.TfrmNFeRecepcao.MetaTfrmNFeRecepcao.Instance, ref Formulario);
                    frmNFeRecepcao = Formulario as untNFeRecepcao.TfrmNFeRecepcao;
                    // Identical argument layout to /envianfe, stored in the reception variables.
                    ArquivoRec = DelphiSystem.ParamStr(2).ToLower();
                    
                    try
                    {
                        SysUtils.StrToInt(DelphiSystem.ParamStr(3).ToLower());
                        NumeroCopiasRec = DelphiSystem.ParamStr(3).ToLower();
                        ImpressoraRec = DelphiSystem.ParamStr(4).ToLower();
                    }
                    catch (Exception)
                    {
                        NumeroCopiasRec = "";
                        ImpressoraRec = DelphiSystem.ParamStr(3).ToLower();
                    }
                    
                    frmNFeRecepcao.ShowModal();
                    frmNFeRecepcao.Free();
                    Environment.Exit(0);
                }
                else if (DelphiSystem.ParamStr(1).ToLower() == "/nferetrecepcao")
                {
                    Formulario = frmNFeRetRecepcao;
                    Forms.Application.CreateForm(untNFeRetRecepcao.TfrmNFeRetRecepcao.MetaTfrmNFeRetRecepcao.Instance, ref Formulario);
                    frmNFeRetRecepcao = Formulario as untNFeRetRecepcao.TfrmNFeRetRecepcao;
                    // Argument 2 is the receipt; after it come an optional model and an optional
                    // bits value of exactly "16" in either order, then the optional copy count and
                    // printer, so each later position shifts by how many of those were given.
                    ReciboRetRec = DelphiSystem.ParamStr(2).ToLower();
                    
                    // Model first: only the literal "16" is taken as bits in argument 4, and any
                    // other value there is treated as the start of the copies/printer pair.
                    if (DelphiSystem.ParamStr(3).ToLower() == "55" || DelphiSystem.ParamStr(3).ToLower() == "65")
                    {
                        ModeloRetRec = DelphiSystem.ParamStr(3).ToLower();
                        
                        // Example: "/nferetrecepcao R 65 16 2 lpt" gives model "65", bits "16",
                        // copies "2" and printer "lpt".
                        if (DelphiSystem.ParamStr(4) == "16")
                        {
                            untVars.Units.untVars.bits = DelphiSystem.ParamStr(4).ToLower();
                            
                            try
                            {
                                SysUtils.StrToInt(DelphiSystem.ParamStr(5).ToLower());
                                NumeroCopiasRetRec = DelphiSystem.ParamStr(5).ToLower();
                                ImpressoraRetRec = DelphiSystem.ParamStr(6).ToLower();
                            }
                            catch (Exception)
                            {
                                NumeroCopiasRetRec = "";
                                ImpressoraRetRec = DelphiSystem.ParamStr(5).ToLower();
                            }
                        }
                        else
                        {
                            // Without "16", bits are left at whatever value they already had and
                            // copies/printer are read from arguments 4 and 5.
                            try
                            {
                                SysUtils.StrToInt(DelphiSystem.ParamStr(4).ToLower());
                                NumeroCopiasRetRec = DelphiSystem.ParamStr(4).ToLower();
                                ImpressoraRetRec = DelphiSystem.ParamStr(5).ToLower();
                            }
                            catch (Exception)
                            {
                                NumeroCopiasRetRec = "";
                                ImpressoraRetRec = DelphiSystem.ParamStr(4).ToLower();
                            }
                        }
                    }
                    else
                    {
                        // When argument 3 is not a model it is taken as the bits value whatever
                        // its content, and argument 4 is then checked for the model.
                        untVars.Units.untVars.bits = DelphiSystem.ParamStr(3).ToLower();
                        
                        if (DelphiSystem.ParamStr(4).ToLower() == "55" || DelphiSystem.ParamStr(4).ToLower() == "65")
                        {
                            ModeloRetRec = DelphiSystem.ParamStr(4).ToLower();
                            
                            try
                            {
                                SysUtils.StrToInt(DelphiSystem.ParamStr(5).ToLower());
                                NumeroCopiasRetRec = DelphiSystem.ParamStr(5).ToLower();
                                ImpressoraRetRec = DelphiSystem.ParamStr(6).ToLower();
                            }
                            catch (Exception)
                            {
                                NumeroCopiasRetRec = "";
                                ImpressoraRetRec = DelphiSystem.ParamStr(5).ToLower();
                            }
                        }
                        else
                        {
                            // Neither a model nor a second value: argument 4 starts the
                            // copies/printer pair and the model stays unset here, so the fallback
                            // below supplies it.
                            try
                            {
                                SysUtils.StrToInt(DelphiSystem.ParamStr(4).ToLower());
                                NumeroCopiasRetRec = DelphiSystem.ParamStr(4).ToLower();
                                ImpressoraRetRec = DelphiSystem.ParamStr(5).ToLower();
                            }
                            catch (Exception)
                            {
                                NumeroCopiasRetRec = "";
                                ImpressoraRetRec = DelphiSystem.ParamStr(4).ToLower();
                            }
                        }
                    }
                    
                    // Same fallback as the status service: anything but "55" or "65" becomes "55".
                    if (ModeloRetRec != "55" && ModeloRetRec != "65")
                    {
                        ModeloRetRec = "55";
                    }
                    
                    frmNFeRetRecepcao.ShowModal();
                    frmNFeRetRecepcao.Free();
                    Environment.Exit(0);
                }
                else if (DelphiSystem.ParamStr(1).ToLower() == "/nfeinutilizacao")
                {
                    Formulario = frmNFeInutilizacao;
                    Forms.Application.CreateForm(untNFeInutilizacao.TfrmNFeInutilizacao.MetaTfrmNFeInutilizacao.Instance, ref Formulario);
                    frmNFeInutilizacao = Formulario as untNFeInutilizacao.TfrmNFeInutilizacao;
                    // Arguments 2 to 7 are fixed positions; they are stored as text and
                    // lowercased, including the justification.
                    AnoInut = DelphiSystem.ParamStr(2).ToLower();
                    ModeloInut = DelphiSystem.ParamStr(3).ToLower();
                    SerieInut = DelphiSystem.ParamStr(4).ToLower();
                    NFIniInut = DelphiSystem.ParamStr(5).ToLower();
                    NFFinInut = DelphiSystem.ParamStr(6).ToLower();
                    JustificativaInut = DelphiSystem.ParamStr(7).ToLower();
                    
                    // An optional bits value of exactly "16" in argument 8 pushes the CNPJ to
                    // argument 9; any other argument 8 is taken as the CNPJ itself.
                    if (DelphiSystem.ParamStr(8).ToLower() == "16")
                    {
                        untVars.Units.untVars.bits = DelphiSystem.ParamStr(8).ToLower();
                        CNPJFilial = DelphiSystem.ParamStr(9).ToLower();
                    }
                    else
                    {
                        CNPJFilial = DelphiSystem.ParamStr(8).ToLower();
                    }
                    
                    frmNFeInutilizacao.ShowModal();
                    frmNFeInutilizacao.Free();
                    Environment.Exit(0);
                }
                else if (DelphiSystem.ParamStr(1).ToLower() == "/nfeinutilizacaolote")
                {
                    Formulario = frmNFeInutilizacaoLote;
                    Forms.Application.CreateForm(untNFeInutilizacaoLote.TfrmNFeInutilizacaoLote.MetaTfrmNFeInutilizacaoLote.Instance, ref Formulario);
                    frmNFeInutilizacaoLote = Formulario as untNFeInutilizacaoLote.TfrmNFeInutilizacaoLote;
                    // The batch variant takes a file and the branch CNPJ instead of individual
                    // fields.
                    ArquivoInut = DelphiSystem.ParamStr(2).ToLower();
                    CNPJFilialLote = DelphiSystem.ParamStr(3).ToLower();
                    frmNFeInutilizacaoLote.ShowModal();
                    frmNFeInutilizacaoLote.Free();
                    Environment.Exit(0);
                }
                else if (DelphiSystem.ParamStr(1).ToLower() == "/nfeconsulta")
                {
                    Formulario = frmNFeConsulta;
                    Forms.Application.CreateForm(untNFeConsulta.TfrmNFeConsulta.MetaTfrmNFeConsulta.Instance, ref Formulario);
                    frmNFeConsulta = Formulario as untNFeConsulta.TfrmNFeConsulta;
                    ChaveCons = DelphiSystem.ParamStr(2).ToLower();
                    // Argument 3 is always the bits value here; unlike the status service there is
                    // no model argument to swap with.
                    untVars.Units.untVars.bits = DelphiSystem.ParamStr(3).ToLower();
                    frmNFeConsulta.ShowModal();
                    frmNFeConsulta.Free();
                    Environment.Exit(0);
                }
                else if (DelphiSystem.ParamStr(1).ToLower() == "/nfeconsultalote")
                {
                    Formulario = frmNFeConsultaLote;
                    Forms.Application.CreateForm(untNFeConsultaLote.TfrmNFeConsultaLote.MetaTfrmNFeConsultaLote.Instance, ref Formulario);
                    frmNFeConsultaLote = Formulario as untNFeConsultaLote.TfrmNFeConsultaLote;
                    ArquivoCons = DelphiSystem.ParamStr(2).ToLower();
                    frmNFeConsultaLote.ShowModal();
                    frmNFeConsultaLote.Free();
                    Environment.Exit(0);
                }
                else if (DelphiSystem.ParamStr(1).ToLower() == "/cadconsultacadastro")
                {
                    Formulario = frmCadConsultaCadastro;
                    Forms.Application.CreateForm(untCadConsultaCadastro.TfrmCadConsultaCadastro.MetaTfrmCadConsultaCadastro.Instance, ref Formulario);
                    frmCadConsultaCadastro = Formulario as untCadConsultaCadastro.TfrmCadConsultaCadastro;
                    // State and document type are uppercased while the document number is
                    // lowercased, unlike most other branches, which lowercase everything.
                    UFConsCad = DelphiSystem.ParamStr(2).ToUpper();
                    DocConsCad = DelphiSystem.ParamStr(3).ToLower();
                    TipoDocConsCad = DelphiSystem.ParamStr(4).ToUpper();
                    untVars.Units.untVars.bits = DelphiSystem.ParamStr(5).ToLower();
                    frmCadConsultaCadastro.ShowModal();
                    frmCadConsultaCadastro.Free();
                    Environment.Exit(0);
                }
                else if (DelphiSystem.ParamStr(1).ToLower() == "/cadconsultacadastrolote")
                {
                    Formulario = frmCadConsultaCadastroLote;
                    Forms.Application.CreateForm(untCadConsultaCadastroLote.TfrmCadConsultaCadastroLote.MetaTfrmCadConsultaCadastroLote.Instance, ref Formulario);
                    frmCadConsultaCadastroLote = Formulario as untCadConsultaCadastroLote.TfrmCadConsultaCadastroLote;
                    ArquivoConsCad = DelphiSystem.ParamStr(2).ToLower();
                    frmCadConsultaCadastroLote.ShowModal();
                    frmCadConsultaCadastroLote.Free();
                    Environment.Exit(0);
                }
                else if (DelphiSystem.ParamStr(1).ToLower() == "/contingencia")
                {
                    // Only changes configuration and exits; the mode is lowercased but the
                    // justification is passed as typed.
                    SetaContingencia(DelphiSystem.ParamStr(2).ToLower(), DelphiSystem.ParamStr(3));
                    Environment.Exit(0);
                }
                else if (DelphiSystem.ParamStr(1).ToLower() == "/enviacontingencia")
                {
                    Formulario = frmEnviaContingencia;
                    Forms.Application.CreateForm(untEnviaContingencia.TfrmEnviaContingencia.MetaTfrmEnviaContingencia.Instance, ref Formulario);
                    frmEnviaContingencia = Formulario as untEnviaContingencia.TfrmEnviaContingencia;
                    IDArquivo = DelphiSystem.ParamStr(2).ToLower();
                    untVars.Units.untVars.bits = DelphiSystem.ParamStr(3).ToLower();
                    // The three sending switches below share one form and the same arguments and
                    // differ only in the Contingencia value set before ShowModal.
                    Contingencia = untConsts.TipoContingencia.tcOffLine;
                    frmEnviaContingencia.ShowModal();
                    frmEnviaContingencia.Free();
                    Environment.Exit(0);
                }
                else if (DelphiSystem.ParamStr(1).ToLower() == "/enviacontingencianfce")
                {
                    Formulario = frmEnviaContingencia;
                    Forms.Application.CreateForm(untEnviaContingencia.TfrmEnviaContingencia.MetaTfrmEnviaContingencia.Instance, ref Formulario);
                    frmEnviaContingencia = Formulario as untEnviaContingencia.TfrmEnviaContingencia;
                    IDArquivo = DelphiSystem.ParamStr(2).ToLower();
                    untVars.Units.untVars.bits = DelphiSystem.ParamStr(3).ToLower();
                    Contingencia = untConsts.TipoContingencia.tcOffLineNFCe;
                    frmEnviaContingencia.ShowModal();
                    frmEnviaContingencia.Free();
                    Environment.Exit(0);
                }
                else if (DelphiSystem.ParamStr(1).ToLower() == "/valida")
                {
                    Formulario = frmValidador;
                    Forms.Application.CreateForm(untValidador.TfrmValidador.MetaTfrmValidador.Instance, ref Formulario);
                    frmValidador = Formulario as untValidador.TfrmValidador;
                    ArquivoVal = DelphiSystem.ParamStr(2).ToLower();
                    frmValidador.ShowModal();
                    frmValidador.Free();
                    Environment.Exit(0);
                }
                else if (DelphiSystem.ParamStr(1).ToLower() == "/enviadpec")
                {
                    Formulario = frmEnviaContingencia;
                    Forms.Application.CreateForm(untEnviaContingencia.TfrmEnviaContingencia.MetaTfrmEnviaContingencia.Instance, ref Formulario);
                    frmEnviaContingencia = Formulario as untEnviaContingencia.TfrmEnviaContingencia;
                    IDArquivo = DelphiSystem.ParamStr(2).ToLower();
                    untVars.Units.untVars.bits = DelphiSystem.ParamStr(3).ToLower();
                    Contingencia = untConsts.TipoContingencia.tcEPEC;
                    frmEnviaContingencia.ShowModal();
                    frmEnviaContingencia.Free();
                    Environment.Exit(0);
                }
                else if (DelphiSystem.ParamStr(1).ToLower() == "/importa")
                {
                    Formulario = frmImporta;
                    Forms.Application.CreateForm(untImporta.TfrmImporta.MetaTfrmImporta.Instance, ref Formulario);
                    frmImporta = Formulario as untImporta.TfrmImporta;
                    // Both an XML and a TXT path are taken by position; either may be empty if
                    // fewer arguments are given.
                    ArquivoImpXML = DelphiSystem.ParamStr(2).ToLower();
                    ArquivoImpTXT = DelphiSystem.ParamStr(3).ToLower();
                    frmImporta.ShowModal();
                    frmImporta.Free();
                    Environment.Exit(0);
                }
                else if (DelphiSystem.ParamStr(1).ToLower() == "/recuperaretorno")
                {
                    Formulario = frmRecuperaRetorno;
                    Forms.Application.CreateForm(untRecuperaRetorno.TfrmRecuperaRetorno.MetaTfrmRecuperaRetorno.Instance, ref Formulario);
                    frmRecuperaRetorno = Formulario as untRecuperaRetorno.TfrmRecuperaRetorno;
                    ChaveRec = DelphiSystem.ParamStr(2).ToLower();
                    frmRecuperaRetorno.ShowModal();
                    frmRecuperaRetorno.Free();
                    Environment.Exit(0);
                }
                else if (DelphiSystem.ParamStr(1).ToLower() == "/recuperaretornolote")
                {
                    Formulario = frmRecuperaRetornoLote;
                    Forms.Application.CreateForm(untRecuperaRetornoLote.TfrmRecuperaRetornoLote.MetaTfrmRecuperaRetornoLote.Instance, ref Formulario);
                    frmRecuperaRetornoLote = Formulario as untRecuperaRetornoLote.TfrmRecuperaRetornoLote;
                    ArquivoRecupera = DelphiSystem.ParamStr(2).ToLower();
                    frmRecuperaRetornoLote.ShowModal();
                    frmRecuperaRetornoLote.Free();
                    Environment.Exit(0);
                }
                else if (DelphiSystem.ParamStr(1).ToLower() == "/contabilidade")
                {
                    Formulario = frmContabilidade;
                    Forms.Application.CreateForm(untContabilidade.TfrmContabilidade.MetaTfrmContabilidade.Instance, ref Formulario);
                    frmContabilidade = Formulario as untContabilidade.TfrmContabilidade;
                    // The date format is switched to dd/MM/yyyy only around the two StrToDate
                    // calls and then set to "-" and yyyy-MM-dd, which stays in effect for the rest
                    // of the run; a date that does not parse throws here before the form is shown.
                    SysUtils.DateSeparator = "/";
                    SysUtils.ShortDateFormat = "dd/MM/yyyy";
                    DataInicialCont = SysUtils.StrToDate(DelphiSystem.ParamStr(2));
                    DataFinalCont = SysUtils.StrToDate(DelphiSystem.ParamStr(3));
                    SysUtils.DateSeparator = "-";
                    SysUtils.ShortDateFormat = "yyyy-MM-dd";
                    PastaDestCont = DelphiSystem.ParamStr(4).ToLower();
                    
                    try
                    {
                        // Only the first character of argument 5 is tested: a digit means argument
                        // 5 is the CNPJ and the three s/n flags follow in 6 to 8; otherwise there
                        // is no CNPJ and the flags start at 5.
                        SysUtils.StrToInt(DelphiSystem.Copy(DelphiSystem.ParamStr(5), 1, 1));
                        CNPJCont = DelphiSystem.ParamStr(5).ToLower();
                        
                        // Each flag is true only for "s" after lowercasing; any other value,
                        // including a missing argument, gives false.
                        if (DelphiSystem.ParamStr(6).ToLower() == "s")
                        {
                            JuntarArquivos = true;
                        }
                        else
                        {
                            JuntarArquivos = false;
                        }
                        
                        if (DelphiSystem.ParamStr(7).ToLower() == "s")
                        {
                            LimparPasta = true;
                        }
                        else
                        {
                            LimparPasta = false;
                        }
                        
                        if (DelphiSystem.ParamStr(8).ToLower() == "s")
                        {
                            ExportarICMSUFDest = true;
                        }
                        else
                        {
                            ExportarICMSUFDest = false;
                        }
                    }
                    catch (Exception)
                    {
                        // Example: "/contabilidade 01/01/2024 31/01/2024 pasta s n s" fails the
                        // digit test on "s", leaves CNPJCont unchanged, and sets JuntarArquivos
                        // true, LimparPasta false and ExportarICMSUFDest true.
                        if (DelphiSystem.ParamStr(5).ToLower() == "s")
                        {
                            JuntarArquivos = true;
                        }
                        else
                        {
                            JuntarArquivos = false;
                        }
                        
                        if (DelphiSystem.ParamStr(6).ToLower() == "s")
                        {
                            LimparPasta = true;
                        }
                        else
                        {
                            LimparPasta = false;
                        }
                        
                        if (DelphiSystem.ParamStr(7).ToLower() == "s")
                        {
                            ExportarICMSUFDest = true;
                        }
                        else
                        {
                            ExportarICMSUFDest = false;
                        }
                    }
                    
                    // All five document kinds are switched on for command-line runs; the command
                    // line offers no way to exclude one.
                    ProcessarNFe = true;
                    ProcessarNCFe = true;
                    ProcessarCancelamento = true;
                    ProcessarCCe = true;
                    ProcessarInutilizacao = true;
                    frmContabilidade.ShowModal();
                    frmContabilidade.Free();
                    Environment.Exit(0);
                }
                else if (DelphiSystem.ParamStr(1).ToLower() == "/verificavalidade")
                {
                    Formulario = frmVerificaValidade;
                    Forms.Application.CreateForm(untVerificaValidade.TfrmVerificaValidade.MetaTfrmVerificaValidade.Instance, ref Formulario);
                    frmVerificaValidade = Formulario as untVerificaValidade.TfrmVerificaValidade;
                    PastaOrigVal = DelphiSystem.ParamStr(2).ToLower();
                    frmVerificaValidade.ShowModal();
                    frmVerificaValidade.Free();
                    Environment.Exit(0);
                }
                else if (DelphiSystem.ParamStr(1).ToLower() == "/gerapdf")
                {
                    Formulario = frmGeraPDF;
                    Forms.Application.CreateForm(untGeraPDF.TfrmGeraPDF.MetaTfrmGeraPDF.Instance, ref Formulario);
                    frmGeraPDF = Formulario as untGeraPDF.TfrmGeraPDF;
                    ArquivoPDF = DelphiSystem.ParamStr(2).ToLower();
                    PastaDestinoPDF = DelphiSystem.ParamStr(3).ToLower();
                    frmGeraPDF.ShowModal();
                    frmGeraPDF.Free();
                    Environment.Exit(0);
                }
                else if (DelphiSystem.ParamStr(1).ToLower() == "/gerapdflote")
                {
                    Formulario = frmGeraPDFLote;
                    Forms.Application.CreateForm(untGeraPDFLote.TfrmGeraPDFLote.MetaTfrmGeraPDFLote.Instance, ref Formulario);
                    frmGeraPDFLote = Formulario as untGeraPDFLote.TfrmGeraPDFLote;
                    // Same temporary date format switch as /contabilidade, leaving "-" and
                    // yyyy-MM-dd in effect afterwards.
                    SysUtils.DateSeparator = "/";
                    SysUtils.ShortDateFormat = "dd/MM/yyyy";
                    DataInicialPDF = SysUtils.StrToDate(DelphiSystem.ParamStr(2));
                    DataFinalPDF = SysUtils.StrToDate(DelphiSystem.ParamStr(3));
                    SysUtils.DateSeparator = "-";
                    SysUtils.ShortDateFormat = "yyyy-MM-dd";
                    PastaDestPDF = DelphiSystem.ParamStr(4).ToLower();
                    // Unlike /contabilidade, the CNPJ here is always argument 5 with no digit
                    // test.
                    CNPJPDF = DelphiSystem.ParamStr(5).ToLower();
                    frmGeraPDFLote.ShowModal();
                    frmGeraPDFLote.Free();
                    Environment.Exit(0);
                }
                else if (DelphiSystem.ParamStr(1).ToLower() == "/gerapdfcce")
                {
                    Formulario = frmGeraPDFCCe;
                    Forms.Application.CreateForm(untGeraPDFCCe.TfrmGeraPDFCCe.MetaTfrmGeraPDFCCe.Instance, ref Formulario);
                    frmGeraPDFCCe = Formulario as untGeraPDFCCe.TfrmGeraPDFCCe;
                    ArquivoPDFCCe = DelphiSystem.ParamStr(2).ToLower();
                    frmGeraPDFCCe.ShowModal();
                    frmGeraPDFCCe.Free();
                    Environment.Exit(0);
                }
                else if (DelphiSystem.ParamStr(1).ToLower() == "/visualiza")
                {
                    Formulario = frmVisualizador;
                    Forms.Application.CreateForm(untVisualizador.TfrmVisualizador.MetaTfrmVisualizador.Instance, ref Formulario);
                    frmVisualizador = Formulario as untVisualizador.TfrmVisualizador;
                    // No arguments are read; the viewer form gets nothing from the command line.
                    frmVisualizador.ShowModal();
                    frmVisualizador.Free();
                    Environment.Exit(0);
                }
                else if (DelphiSystem.ParamStr(1).ToLower() == "/recepcaoevento")
                {
                    Formulario = frmRecepcaoEvento;
                    Forms.Application.CreateForm(untRecepcaoEvento.TfrmRecepcaoEvento.MetaTfrmRecepcaoEvento.Instance, ref Formulario);
                    frmRecepcaoEvento = Formulario as untRecepcaoEvento.TfrmRecepcaoEvento;
                    // Same optional copy-count layout as /envianfe: a numeric argument 3 means
                    // printer in argument 4, otherwise argument 3 is the printer.
                    ArquivoEvento = DelphiSystem.ParamStr(2).ToLower();
                    
                    try
                    {
                        SysUtils.StrToInt(DelphiSystem.ParamStr(3).ToLower());
                        NumeroCopiasEvento = DelphiSystem.ParamStr(3).ToLower();
                        ImpressoraEvento = DelphiSystem.ParamStr(4).ToLower();
                    }
                    catch (Exception)
                    {
                        NumeroCopiasEvento = "";
                        ImpressoraEvento = DelphiSystem.ParamStr(3).ToLower();
                    }
                    
                    frmRecepcaoEvento.ShowModal();
                    frmRecepcaoEvento.Free();
                    Environment.Exit(0);
                }
                else if (DelphiSystem.ParamStr(1).ToLower() == "/nfedownloadnf")
                {
                    Formulario = frmNFeDownloadNF;
                    Forms.Application.CreateForm(untNFeDownloadNF.TfrmNFeDownloadNF.MetaTfrmNFeDownloadNF.Instance, ref Formulario);
                    frmNFeDownloadNF = Formulario as untNFeDownloadNF.TfrmNFeDownloadNF;
                    DownArquivo = DelphiSystem.ParamStr(2).ToLower();
                    frmNFeDownloadNF.ShowModal();
                    frmNFeDownloadNF.Free();
                    Environment.Exit(0);
                }
                else if (DelphiSystem.ParamStr(1).ToLower() == "/dfeconsultaultnsu")
                {
                    Formulario = frmDFeConsulta;
                    Forms.Application.CreateForm(untDFeConsulta.TfrmDFeConsulta.MetaTfrmDFeConsulta.Instance, ref Formulario);
                    frmDFeConsulta = Formulario as untDFeConsulta.TfrmDFeConsulta;
                    // The three DFe switches share one form and the same two arguments (CNPJ/CPF,
                    // then NSU or key) and differ only in the query type set here.
                    DFeTipoConsulta = untDFeConsulta.TipoDFeConsulta.tdcDistNSU;
                    DFeCNPJCPF = DelphiSystem.ParamStr(2).ToLower();
                    DFeNSUNFe = DelphiSystem.ParamStr(3).ToLower();
                    frmDFeConsulta.ShowModal();
                    frmDFeConsulta.Free();
                    Environment.Exit(0);
                }
                else if (DelphiSystem.ParamStr(1).ToLower() == "/dfeconsultansu")
                {
                    Formulario = frmDFeConsulta;
                    Forms.Application.CreateForm(untDFeConsulta.TfrmDFeConsulta.MetaTfrmDFeConsulta.Instance, ref Formulario);
                    frmDFeConsulta = Formulario as untDFeConsulta.TfrmDFeConsulta;
                    DFeTipoConsulta = untDFeConsulta.TipoDFeConsulta.tdcConsNSU;
                    DFeCNPJCPF = DelphiSystem.ParamStr(2).ToLower();
                    DFeNSUNFe = DelphiSystem.ParamStr(3).ToLower();
                    frmDFeConsulta.ShowModal();
                    frmDFeConsulta.Free();
                    Environment.Exit(0);
                }
                else if (DelphiSystem.ParamStr(1).ToLower() == "/dfeconsultanfe")
                {
                    Formulario = frmDFeConsulta;
                    Forms.Application.CreateForm(untDFeConsulta.TfrmDFeConsulta.MetaTfrmDFeConsulta.Instance, ref Formulario);
                    frmDFeConsulta = Formulario as untDFeConsulta.TfrmDFeConsulta;
                    DFeTipoConsulta = untDFeConsulta.TipoDFeConsulta.tdcConsChNFe;
                    DFeCNPJCPF = DelphiSystem.ParamStr(2).ToLower();
                    DFeNSUNFe = DelphiSystem.ParamStr(3).ToLower();
                    frmDFeConsulta.ShowModal();
                    frmDFeConsulta.Free();
                    Environment.Exit(0);
                }
                else if (DelphiSystem.ParamStr(1).ToLower() == "/satconsultarsat")
                {
                    Formulario = frmSATConsultarSAT;
                    Forms.Application.CreateForm(untSATConsultarSAT.TfrmSATConsultarSAT.MetaTfrmSATConsultarSAT.Instance, ref Formulario);
                    frmSATConsultarSAT = Formulario as untSATConsultarSAT.TfrmSATConsultarSAT;
                    frmSATConsultarSAT.ShowModal();
                    frmSATConsultarSAT.Free();
                    Environment.Exit(0);
                }
                else if (DelphiSystem.ParamStr(1).ToLower() == "/satconsultarstatusoperacional")
                {
                    Formulario = frmSATConsultarStatusOperacional;
                    Forms.Application.CreateForm(untSATConsultarStatusOperacional.TfrmSATConsultarStatusOperacional.MetaTfrmSATConsultarStatusOperacional.Instance, ref Formulario);
                    frmSATConsultarStatusOperacional = Formulario as untSATConsultarStatusOperacional.TfrmSATConsultarStatusOperacional;
                    frmSATConsultarStatusOperacional.ShowModal();
                    frmSATConsultarStatusOperacional.Free();
                    Environment.Exit(0);
                }
                else if (DelphiSystem.ParamStr(1).ToLower() == "/satenviardadosvenda")
                {
                    Formulario = frmSATEnviarDadosVenda;
                    Forms.Application.CreateForm(untSATEnviarDadosVenda.TfrmSATEnviarDadosVenda.MetaTfrmSATEnviarDadosVenda.Instance, ref Formulario);
                    frmSATEnviarDadosVenda = Formulario as untSATEnviarDadosVenda.TfrmSATEnviarDadosVenda;
                    ArquivoSAT = DelphiSystem.ParamStr(2).ToLower();
                    frmSATEnviarDadosVenda.ShowModal();
                    frmSATEnviarDadosVenda.Free();
                    Environment.Exit(0);
                }
                else if (DelphiSystem.ParamStr(1).ToLower() == "/satcancelarultimavenda")
                {
                    Formulario = frmSATCancelarUltimaVenda;
                    Forms.Application.CreateForm(untSATCancelarUltimaVenda.TfrmSATCancelarUltimaVenda.MetaTfrmSATCancelarUltimaVenda.Instance, ref Formulario);
                    frmSATCancelarUltimaVenda = Formulario as untSATCancelarUltimaVenda.TfrmSATCancelarUltimaVenda;
                    // These two arguments are stored without lowercasing.
                    CFeCancelar = DelphiSystem.ParamStr(2);
                    NumeroCaixa = DelphiSystem.ParamStr(3);
                    frmSATCancelarUltimaVenda.ShowModal();
                    frmSATCancelarUltimaVenda.Free();
                    Environment.Exit(0);
                }
                else if (DelphiSystem.ParamStr(1).ToLower() == "/update")
                {
                    // The show-window value 1 opens the updater normally; the name is relative, so
                    // it is looked up by WinExec rather than in the executable's folder used by
                    // the swap at the top of FormShow.
                    Windows.WinExec("update.exe", 1);
                    Environment.Exit(0);
                }
                else if (DelphiSystem.ParamStr(1).ToLower() == "/ajuda")
                {
                    // The help file is opened through hh.exe with show-window value 3, which
                    // starts it maximized.
                    Windows.WinExec("hh.exe Integrador.chm", 3);
                    Environment.Exit(0);
                }
                else if (DelphiSystem.ParamStr(1).ToLower() == "/configuraemail")
                {
                    // The file name is passed as typed; SetaEmail joins it to the configured TXT
                    // folder.
                    SetaEmail(DelphiSystem.ParamStr(2));
                    Environment.Exit(0);
                }
            }
        }
        
        /// <summary>
        /// Runs on every activation, so the caption and label are rebuilt each time the form
        /// regains focus.
        /// </summary>
        public void FormActivate(object Sender)
        {
            // The version text is cut from a fixed six-character string as two characters, one
            // character, then the rest, joined by dots; for a string "abcdef" the result is
            // "ab.c.def".
            string Versao = DelphiSystem.Copy("231031", 1, 2) + "." + DelphiSystem.Copy("231031", 3, 1) + "." + DelphiSystem.Copy("231031", 4, Int32.MaxValue);
            frmIntegrador.Caption = "Integrador V" + Versao;
            lblVersao.Caption = "V." + Versao;
            ListBox1.ItemIndex = -1;
        }
        
        public void FormCreate(object Sender)
        {
            
        }
        
        public void ListBox1DrawItem(TWinControl Control, int Index, TRect Rect, TOwnerDrawState State)
        {
            
        }
        
        /// <summary>
        /// Both exit controls close the same way; the label and the panel share the same behaviour.
        /// </summary>
        public void lblSairClick(object Sender)
        {
            Close();
        }
        
        public void pnlSairClick(object Sender)
        {
            Close();
        }
        
        /// <summary>
        /// Paired with FormMouseEnter: MarcaBotao receives the panel that was entered, and moving
        /// onto the form calls DesmarcaBotao with the form.
        /// </summary>
        public void pnlSairMouseEnter(object Sender)
        {
            untRotinas.Units.untRotinas.MarcaBotao(Sender);
        }
        
        public void FormMouseEnter(object Sender)
        {
            untRotinas.Units.untRotinas.DesmarcaBotao(this);
        }
        
        public void ListBox1Click(object Sender)
        {
            // Resets the selection right after a click so no item stays selected.
            ListBox1.ItemIndex = -1;
        }
        
        /// <summary>
        /// Tipo selects the change: "desativa" returns NFe or NFCe to normal emission depending on
        /// xJust, while "offline", "dpec", "offlinenfce" and "svc" start a contingency with xJust
        /// as its justification; in every case the URLs are then recomputed and the configuration
        /// written.
        /// </summary>
        internal void SetaContingencia(string Tipo, string xJust)
        {
            untClasseConfig.TConfig Config = new untClasseConfig.TConfig();
            Config = (untClasseConfig.TConfig)(Config.GerarObjeto());
            // Lowercased again here so callers other than FormShow may pass any case.
            Tipo = SysUtils.LowerCase(Tipo);
            
            if (Tipo == "desativa")
            {
                // For "desativa" the second argument names the document kind instead of a
                // justification: "nfce" (any case) resets NFCe, and anything else resets NFe.
                if (SysUtils.LowerCase(xJust) == "nfce")
                {
                    Config.TipoEmissaoNFCe = "1 - Normal";
                    // The timestamp and justification are emptied together with the emission type
                    // so no stale contingency data stays behind.
                    Config.dhContNFCe = "";
                    Config.xJustNFCe = "";
                    MessageBox.Show("O sistema está configurado para o tipo de emissão " + Config.TipoEmissaoNFCe + " " + "a partir deste momento.", "Término da Contingência NFCe", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    Config.TipoEmissao = "1 - Normal";
                    Config.dhCont = "";
                    Config.xJust = "";
                    MessageBox.Show("O sistema está configurado para o tipo de emissão " + Config.TipoEmissao + " " + "a partir deste momento.", "Término da Contingência NFe", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                // The blank-justification message is only a warning: execution continues and the
                // blank text is still stored below.
                if (SysUtils.Trim(xJust) == "")
                {
                    MessageBox.Show("A justificativa para a entrada em contingência está em branco. É obrigatório a informação deste campo. Refaça o comando informando a justificativa para evitar que as notas emitidas em contingência sejam rejeitadas.", "Justificativa está em branco", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                
                // The timestamp and justification are written for any non-"desativa" mode,
                // including unrecognised ones, and go to the NFCe fields only for "offlinenfce";
                // an unknown mode therefore updates dhCont and xJust without changing TipoEmissao.
                if (Tipo == "offlinenfce")
                {
                    // The timestamp is stored as text using whatever date format is active at the
                    // time of the call.
                    Config.dhContNFCe = SysUtils.DateTimeToStr(SysUtils.Now());
                    Config.xJustNFCe = xJust;
                }
                else
                {
                    Config.dhCont = SysUtils.DateTimeToStr(SysUtils.Now());
                    Config.xJust = xJust;
                }
                
                if (Tipo == "offline")
                {
                    Config.TipoEmissao = "2 - Contingência OffLine NFe";
                    MessageBox.Show("O sistema está configurado para o tipo de emissão " + Config.TipoEmissao + ". " + "A partir deste momento. Todas as notas emitidas a partir de agora estarão arquivadas para " + "envio posterior aos servidores da SEFAZ. Proceda ao envio das notas assim que o serviço " + "estiver totalmente reestabelecido.", "Início da Contingência Offline", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (Tipo == "dpec")
                {
                    Config.TipoEmissao = "4 - Contingência DPEC";
                    MessageBox.Show("O sistema está configurado para o tipo de emissão " + Config.TipoEmissao + " " + "a partir deste momento. Será gerado o arquivo DPEC referente a todas as notas emitidas " + "a partir de agora e enviados automaticamente para o sistema DPEC. Após o término da " + "contingência, as notas devem ser enviadas ao ambiente do estado de origem.", "Início da Contingência DPEC", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (Tipo == "offlinenfce")
                {
                    Config.TipoEmissaoNFCe = "9 - Contingência OffLine NFCe";
                    MessageBox.Show("O sistema está configurado para o tipo de emissão " + Config.TipoEmissaoNFCe + ". " + "A partir deste momento. Todas as notas emitidas a partir de agora estarão arquivadas para " + "envio posterior aos servidores da SEFAZ. Proceda ao envio das notas assim que o serviço " + "estiver totalmente reestabelecido.", "Início da Contingência Offline", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (Tipo == "svc")
                {
                    // The emission type depends only on the first two characters of Config.UF: a
                    // match with any code in this list selects the SVC-RS text, and every other
                    // value, including an empty UF, gets SVC-AN.
                    if (DelphiSystem.Copy(Config.UF, 1, 2) == "13" || DelphiSystem.Copy(Config.UF, 1, 2) == "29" || DelphiSystem.Copy(Config.UF, 1, 2) == "23" || DelphiSystem.Copy(Config.UF, 1, 2) == "52" || DelphiSystem.Copy(Config.UF, 1, 2) == "21" || DelphiSystem.Copy(Config.UF, 1, 2) == "50" || DelphiSystem.Copy(Config.UF, 1, 2) == "51" || DelphiSystem.Copy(Config.UF, 1, 2) == "15" || DelphiSystem.Copy(Config.UF, 1, 2) == "26" || DelphiSystem.Copy(Config.UF, 1, 2) == "22" || DelphiSystem.Copy(Config.UF, 1, 2) == "41")
                    {
                        Config.TipoEmissao = "7 - Contingência SVC-RS";
                        MessageBox.Show("O sistema está configurado para o tipo de emissão " + Config.TipoEmissao + " " + "a partir deste momento. Todas as notas emitidas a partir de agora serão redirecionadas " + "para o Sistema de Contingência Virtual do Rio Grande do Sul (SVC-RS). Nenhuma alteração deve ser " + "feita na nota e o processo deve ser transparente.", "Início da Contingência SVC-RS.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        Config.TipoEmissao = "6 - Contingência SVC-AN";
                        MessageBox.Show("O sistema está configurado para o tipo de emissão " + Config.TipoEmissao + " " + "a partir deste momento. Todas as notas emitidas a partir de agora serão redirecionadas " + "para o Sistema de Contingência Virtual do Ambiente Nacional (SVC-AN). Nenhuma alteração deve ser " + "feita na nota e o processo deve ser transparente.", "Início da Contingência SVC-AN.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            
            // Must come after the emission type is changed, because SetaWebservices derives the
            // URL set from TipoEmissao and TipoEmissaoNFCe.
            SetaWebservices(Config);
            Config.GeraXML();
        }
        
        /// <summary>
        /// Fills every NFe URL from a lookup built with TipoEmissao and every NFCe URL from a
        /// second lookup built with TipoEmissaoNFCe, so the two document kinds can be in different
        /// emission modes at the same time.
        /// </summary>
        internal void SetaWebservices(untClasseConfig.TConfig Config)
        {
            // UF, Ambiente and the emission type must already be set on Config; these three values
            // alone decide the URLs copied below.
            untRotinas.TURLWebServices URLServer = new untRotinas.TURLWebServices(Config.UF, Config.Ambiente, Config.TipoEmissao);
            Config.URLNFeAutorizacao = URLServer.NFeAutorizacao;
            Config.URLNFeRetAutorizacao = URLServer.NFeRetAutorizacao;
            Config.URLNFeInutilizacao = URLServer.NFeInutilizacao;
            Config.URLNFeEvvoNextocolo = URLServer.NFeEvvoNextocolo;
            Config.URLNFeStatusServico = URLServer.NFeStatusServico;
            Config.URLCadConsultaCadastro = URLServer.CadConsultaCadastro;
            Config.URLRecepcaoEvento = URLServer.RecepcaoEvento;
            Config.URLRecepcaoEventoAN = URLServer.RecepcaoEventoAN;
            Config.URLNFeConsultaDest = URLServer.NFeConsultaDest;
            Config.URLNFeDownloadNF = URLServer.NFeDownloadNF;
            Config.URLNFeDistribuicaoDFe = URLServer.NFeDistribuicaoDFe;
            // The first lookup object is freed before the variable is reused for the NFCe lookup.
            URLServer.Free();
            URLServer = new untRotinas.TURLWebServices(Config.UF, Config.Ambiente, Config.TipoEmissaoNFCe);
            Config.URLNFCeAutorizacao = URLServer.NFCeAutorizacao;
            Config.URLNFCeRetAutorizacao = URLServer.NFCeRetAutorizacao;
            Config.URLNFCeInutilizacao = URLServer.NFCeInutilizacao;
            Config.URLNFCeEvvoNextocolo = URLServer.NFCeEvvoNextocolo;
            Config.URLNFCeStatusServico = URLServer.NFCeStatusServico;
            Config.URLNFCERecepcaoEvento = URLServer.NFCeRecepcaoEvento;
            Config.URLNFCeConsultaPublica = URLServer.NFCeConsultaPublica;
            Config.URLNFCeConsultaQRCode = URLServer.NFCeConsultaQRCode;
            URLServer.Free();
        }
        
        /// <summary>
        /// Reads only the first line of the given file in the TXT folder, expects it as
        /// pipe-separated fields (SMTP server, port, SSL flag, user, password, sender), stores them
        /// in the configuration and writes it; afterwards Fechar is called to end the application.
        /// </summary>
        internal void SetaEmail(string Arquivo)
        {
            untClasseConfig.TConfig Config = new untClasseConfig.TConfig();
            Config = (untClasseConfig.TConfig)(Config.GerarObjeto());
            
            try
            {
                StreamReader Txt = new StreamReader(Config.PastaTXTRemessa + "\\" + Arquivo);
                // An empty file yields an empty string instead of null, so parsing continues with
                // empty fields until the port conversion throws.
                string Arq = Txt.ReadLine() ?? "";
                Txt.Close();
                
                // Each step takes the text before the first "|" and then drops it and the
                // separator. Example: "h|587|1|u|p|r|" gives server "h", port 587, SSL on, user
                // "u", password "p" and sender "r".
                Config.ServidorSMTP = DelphiSystem.Copy(Arq, 1, DelphiSystem.Pos("|", Arq) - 1);
                Arq = DelphiSystem.Copy(Arq, DelphiSystem.Pos("|", Arq) + 1, Arq.Length);
                // A non-numeric port throws here; the catch skips GeraXML, so nothing from the
                // line is saved.
                Config.PortaSMTP = SysUtils.StrToInt(DelphiSystem.Copy(Arq, 1, DelphiSystem.Pos("|", Arq) - 1));
                Arq = DelphiSystem.Copy(Arq, DelphiSystem.Pos("|", Arq) + 1, Arq.Length);
                string UsarSSL = DelphiSystem.Copy(Arq, 1, DelphiSystem.Pos("|", Arq) - 1);
                
                // Only the exact text "0" turns SSL off; any other value, including an empty
                // field, turns it on.
                if (UsarSSL == "0")
                {
                    Config.UsarSSL = false;
                }
                else
                {
                    Config.UsarSSL = true;
                }
                
                Arq = DelphiSystem.Copy(Arq, DelphiSystem.Pos("|", Arq) + 1, Arq.Length);
                Config.UsuarioSMTP = DelphiSystem.Copy(Arq, 1, DelphiSystem.Pos("|", Arq) - 1);
                Arq = DelphiSystem.Copy(Arq, DelphiSystem.Pos("|", Arq) + 1, Arq.Length);
                Config.SenhaSMTP = DelphiSystem.Copy(Arq, 1, DelphiSystem.Pos("|", Arq) - 1);
                Arq = DelphiSystem.Copy(Arq, DelphiSystem.Pos("|", Arq) + 1, Arq.Length);
                // The sender is also read up to a "|", so the line needs a trailing separator
                // after it; without one Pos yields 0 and the copied count is not positive.
                Config.EmailRemetente = DelphiSystem.Copy(Arq, 1, DelphiSystem.Pos("|", Arq) - 1);
                // Written only after every field parsed, so a failure part-way leaves the stored
                // configuration unchanged.
                Config.GeraXML();
                MessageBox.Show("Dados do provedor de envio de e-mail alterados com sucesso.", "Dados alterados com sucesso", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception E)
            {
                // Errors are shown only when the configuration allows messages; otherwise the
                // failure is silent and the application still ends below.
                if (Config.ExibirMensagens)
                {
                    MessageBox.Show("Erro ao tentar abrir o arquivo TXT com o seguinte erro:\r\r" + E.Message, "Erro ao abrir arquivo TXT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            
            Config.Free();
            // Ends the application from inside SetaEmail; FormShow's Environment.Exit after the
            // call is a second exit path.
            untRotinas.Units.untRotinas.Fechar(this, untConsts.TipoFinalizacao.tfAplicacao);
        }
        
        /// <summary>
        /// Only passes the owner to the base form; all runtime setup happens in FormShow and
        /// FormActivate.
        /// </summary>
        public TfrmIntegrador(Component AOwner) : base(AOwner)
        {
        }
    }
}
