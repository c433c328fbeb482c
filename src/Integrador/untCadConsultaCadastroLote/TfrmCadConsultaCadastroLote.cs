/*
 * Runs a batch registry query: it reads pipe-separated request lines from a text file, builds and
 * sends one CONS-CAD XML request per line, and writes each reply as pipe-separated lines to a file
 * of the same name in the reply folder. FormShow or FormActivate starts Executa. Executa loads the
 * configuration, shows the endpoint, state and environment on the form, checks licences, creates
 * dated subfolders for the XML copies, then loops over the input. Each reply yields one A line
 * plus one B line per registry entry, and Executa ends the process with Halt(0) after the loop.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows.Forms;
using Elrevia.Vcl.Design;
using Elrevia.Delphi.System;
using Elrevia.Vcl;
using Elrevia.Delphi.Common;
using Elrevia.Delphi;

using untCadConsultaCadastroLote.Units;
namespace untCadConsultaCadastroLote
{
    [TUnitName("untCadConsultaCadastroLote")]
    public class TfrmCadConsultaCadastroLote : TForm
    {
        /// <summary>The class reference the start and the dispatcher pass to CreateForm.</summary>
        public sealed class MetaTfrmCadConsultaCadastroLote : global::Elrevia.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3
        {
            /// <summary>
            /// A single shared class reference for this form type, created once when the type is
            /// first used.
            /// </summary>
            public static readonly MetaTfrmCadConsultaCadastroLote Instance = new MetaTfrmCadConsultaCadastroLote();
            public MetaTfrmCadConsultaCadastroLote() : base(typeof(TfrmCadConsultaCadastroLote).TypeHandle) { }
        }
            /// <summary>
            /// lblID shows which request line is being sent, and it is repainted on each pass of
            /// the loop in Executa.
            /// </summary>
            public TLabel lblID;
            public TImage imgLogomarca;
            public TLabel Label1;
            public TLabel lblAguarde;
            public TPanel pnlSair;
            public TLabel Label3;
            public TImage Image2;
            /// <summary>
            /// pnlWebservice, pnlUF and pnlAmbiente only display configuration values, and Executa
            /// sets them once before any request is sent.
            /// </summary>
            public TPanel pnlWebservice;
            public TPanel pnlUF;
            public TPanel pnlAmbiente;
        public void FormActivate(object Sender)
        {
            // Runs the whole batch on activation. Because Executa finishes with Halt(0), a
            // completed run never returns here for a second activation.
            Executa();
        }

        public void FormShow(object Sender)
        {
            untClasseConfig.TConfig Config = new untClasseConfig.TConfig();
            // GerarObjeto returns the loaded configuration. The instance created on the line above
            // serves only as the receiver of that call.
            Config = (untClasseConfig.TConfig) Config.GerarObjeto();
            // When screens are hidden, the batch starts during show, before activation. Otherwise
            // FormActivate starts it with the form already visible.
            if (!Config.ExibirTelas)
            {
                Executa();
            }
            Config.Free();
        }

        public void FormMouseEnter(object Sender)
        {
            // Clears the highlight that pnlSairMouseEnter sets when the pointer moves back onto
            // the form.
            untRotinas.Units.untRotinas.DesmarcaBotao(this);
        }

        public void pnlSairClick(object Sender)
        {
            this.Close();
        }

        public void pnlSairMouseEnter(object Sender)
        {
            untRotinas.Units.untRotinas.MarcaBotao(Sender);
        }

        internal void Executa()
        {
            untClasseRetConsCad.TRetConsCad RetConsCad;
            untClasseConfig.TConfig Config = new untClasseConfig.TConfig();
            Config = (untClasseConfig.TConfig) Config.GerarObjeto();
            untClasseConsCad.TConsCad ConsCad = new untClasseConsCad.TConsCad();
            System.Xml.XmlDocument ArqXML;
            System.Xml.XmlDocument ArqRetorno = new System.Xml.XmlDocument();
            RetConsCad = new untClasseRetConsCad.TRetConsCad();
            if (!string.IsNullOrEmpty(Config.Logomarca))
            {
                this.imgLogomarca.Picture.LoadFromFile(Config.Logomarca);
            }
            this.pnlWebservice.Caption = Config.URLNFeRetAutorizacao;
            this.pnlUF.Caption = "UF: " + Config.UF;
            this.pnlAmbiente.Caption = "Ambiente: " + Config.Ambiente;
            // Repaints now, so the captions and logo appear before the blocking licence checks and
            // network calls.
            this.Refresh();
            string LicencaNFE = untRotinas.Units.untRotinas.ValidarCliente(ConsCad.Certificado, Config, "55");
            // The check for model 65 gets a freshly generated Config rather than the one passed to
            // the check for model 55.
            Config = (untClasseConfig.TConfig) Config.GerarObjeto();
            string LicencaNFCE = untRotinas.Units.untRotinas.ValidarCliente(ConsCad.Certificado, Config, "65");
            // The run stops with exit code 0 only when both licence results are non-empty. If
            // either one is empty, processing continues.
            if (!string.IsNullOrEmpty(LicencaNFE) && !string.IsNullOrEmpty(LicencaNFCE))
            {
                if (Config.ExibirMensagens)
                {
                    System.Windows.Forms.MessageBox.Show("EMISSÃO NFE: " + LicencaNFE + '\r' + '\r' + "EMISSÃO NFCE: " + LicencaNFCE, "Validação de Licença", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
                Elrevia.Delphi.Units.System.Halt(0);
            }
            // Takes the four characters that start seven from the end of XMLSchema. For a value
            // ending in "2.00.xsd", that gives "2.00".
            ConsCad.versao = Elrevia.Delphi.Units.System.Copy(ConsCad.XMLSchema, (ConsCad.XMLSchema?.Length ?? 0) - 7, 4);
            ConsCad.infCons = new untClasseConsCad.TConsCadInfCons();
            ConsCad.infCons.xServ = "CONS-CAD";
            // Appends the characters 1–4, 6–7 and 9–10 of the current short date as three nested
            // folders. Each level is checked and created before the next is appended, so every
            // parent exists first. This assumes a year-first date format with a four-digit year.
            Config.PastaXMLRemessa = Config.PastaXMLRemessa + "\\" + Elrevia.Delphi.Units.System.Copy(Elrevia.Vcl.Units.SysUtils.DateToStr(Elrevia.Vcl.Units.SysUtils.Now()), 1, 4);
            if (!Elrevia.Vcl.Units.SysUtils.DirectoryExists(Config.PastaXMLRemessa))
            {
                Elrevia.Vcl.Units.SysUtils.CreateDir(Config.PastaXMLRemessa);
            }
            Config.PastaXMLRemessa = Config.PastaXMLRemessa + "\\" + Elrevia.Delphi.Units.System.Copy(Elrevia.Vcl.Units.SysUtils.DateToStr(Elrevia.Vcl.Units.SysUtils.Now()), 6, 2);
            if (!Elrevia.Vcl.Units.SysUtils.DirectoryExists(Config.PastaXMLRemessa))
            {
                Elrevia.Vcl.Units.SysUtils.CreateDir(Config.PastaXMLRemessa);
            }
            Config.PastaXMLRemessa = Config.PastaXMLRemessa + "\\" + Elrevia.Delphi.Units.System.Copy(Elrevia.Vcl.Units.SysUtils.DateToStr(Elrevia.Vcl.Units.SysUtils.Now()), 9, 2);
            if (!Elrevia.Vcl.Units.SysUtils.DirectoryExists(Config.PastaXMLRemessa))
            {
                Elrevia.Vcl.Units.SysUtils.CreateDir(Config.PastaXMLRemessa);
            }
            // Builds the same dated folder chain under the reply XML folder.
            Config.PastaXMLRetorno = Config.PastaXMLRetorno + "\\" + Elrevia.Delphi.Units.System.Copy(Elrevia.Vcl.Units.SysUtils.DateToStr(Elrevia.Vcl.Units.SysUtils.Now()), 1, 4);
            if (!Elrevia.Vcl.Units.SysUtils.DirectoryExists(Config.PastaXMLRetorno))
            {
                Elrevia.Vcl.Units.SysUtils.CreateDir(Config.PastaXMLRetorno);
            }
            Config.PastaXMLRetorno = Config.PastaXMLRetorno + "\\" + Elrevia.Delphi.Units.System.Copy(Elrevia.Vcl.Units.SysUtils.DateToStr(Elrevia.Vcl.Units.SysUtils.Now()), 6, 2);
            if (!Elrevia.Vcl.Units.SysUtils.DirectoryExists(Config.PastaXMLRetorno))
            {
                Elrevia.Vcl.Units.SysUtils.CreateDir(Config.PastaXMLRetorno);
            }
            Config.PastaXMLRetorno = Config.PastaXMLRetorno + "\\" + Elrevia.Delphi.Units.System.Copy(Elrevia.Vcl.Units.SysUtils.DateToStr(Elrevia.Vcl.Units.SysUtils.Now()), 9, 2);
            if (!Elrevia.Vcl.Units.SysUtils.DirectoryExists(Config.PastaXMLRetorno))
            {
                Elrevia.Vcl.Units.SysUtils.CreateDir(Config.PastaXMLRetorno);
            }
            Elrevia.Delphi.Text ArqTXTRetorno = null;
            Elrevia.Delphi.Text ArqTXTRemessa = null;
            // Both text files use the same name, ArquivoConsCad, in their own folders. Rewrite
            // creates or empties the reply file, and Reset opens the request file for reading from
            // its start.
            Elrevia.Delphi.Units.System.AssignFile(ref ArqTXTRetorno, Config.PastaTXTRetorno + "\\" + untCadConsultaCadastroLote.Units.untCadConsultaCadastroLote.ArquivoConsCad);
            Elrevia.Delphi.Units.System.Rewrite(ArqTXTRetorno);
            Elrevia.Delphi.Units.System.AssignFile(ref ArqTXTRemessa, Config.PastaTXTRemessa + "\\" + untCadConsultaCadastroLote.Units.untCadConsultaCadastroLote.ArquivoConsCad);
            Elrevia.Delphi.Units.System.Reset(ArqTXTRemessa);
            while (!ArqTXTRemessa.Eof())
            {
                // ReadWideString reads the rest of the current line, and ReadLn then moves past
                // its line end, ready for the next pass.
                string LinhaArquivo = ArqTXTRemessa.ReadWideString();
                ArqTXTRemessa.ReadLn();
                // Splits the line on "|". For "AA|123|CNPJ|", TipoDoc is "AA", Documento is "123"
                // and UF is "CNPJ". TipoDoc is later sent as infCons.UF, and UF selects the
                // document element.
                string TipoDoc = Elrevia.Delphi.Units.System.Copy(LinhaArquivo, 1, Elrevia.Delphi.Units.System.Pos("|", LinhaArquivo) - 1);
                LinhaArquivo = Elrevia.Delphi.Units.System.Copy(LinhaArquivo, Elrevia.Delphi.Units.System.Pos("|", LinhaArquivo) + 1, LinhaArquivo?.Length ?? 0);
                string Documento = Elrevia.Delphi.Units.System.Copy(LinhaArquivo, 1, Elrevia.Delphi.Units.System.Pos("|", LinhaArquivo) - 1);
                LinhaArquivo = Elrevia.Delphi.Units.System.Copy(LinhaArquivo, Elrevia.Delphi.Units.System.Pos("|", LinhaArquivo) + 1, LinhaArquivo?.Length ?? 0);
                // If the third field has no trailing "|", Pos returns 0 and the Copy length
                // becomes -1, so UF ends up empty.
                string UF = Elrevia.Delphi.Units.System.Copy(LinhaArquivo, 1, Elrevia.Delphi.Units.System.Pos("|", LinhaArquivo) - 1);
                this.lblID.Caption = "Consultando: " + UF + " " + Documento + " - " + TipoDoc;
                this.Refresh();
                untClasseConfig.Units.untClasseConfig.ModeloNota = "55";
                // ModeloNota is reset to "55" before every URL setup. Only the first character of
                // the environment and of the emission type is passed.
                untRotinas.Units.untRotinas.ConfiguraURLConsCad(TipoDoc, Elrevia.Delphi.Units.System.Copy(Config.Ambiente, 1, 1), Elrevia.Delphi.Units.System.Copy(Config.GetTipoEmissao(), 1, 1));
                ConsCad.infCons.UF = TipoDoc;
                ConsCad.infCons.Item = Documento;
                // A value other than CNPJ, CPF or IE leaves ItemElementName as it was. Because
                // ConsCad is reused, that is the previous line's choice.
                if (UF == "CNPJ")
                {
                    ConsCad.infCons.ItemElementName = untClasseConsCad.DocumentoConsulta.dcCNPJ;
                }
                else if (UF == "CPF")
                {
                    ConsCad.infCons.ItemElementName = untClasseConsCad.DocumentoConsulta.dcCPF;
                }
                else if (UF == "IE")
                {
                    ConsCad.infCons.ItemElementName = untClasseConsCad.DocumentoConsulta.dcIE;
                }
                ArqXML = new System.Xml.XmlDocument();
                // The request file name joins the three fields and today's date with "/" replaced
                // by "-". Connect is given the same path to send, plus a matching
                // "-ret-cons-cad.xml" path for the reply.
                ArqXML = ConsCad.GeraXML(Config.PastaXMLRemessa + "\\" + TipoDoc + Documento + UF + Elrevia.Vcl.Units.SysUtils.DateToStr(Elrevia.Vcl.Units.SysUtils.Now()).Replace("/", "-") + "-cons-cad.xml");
                try
                {
                    ArqRetorno = untConnect.Units.untConnect.Connect("55", "cadconsultacadastro", Config.PastaXMLRemessa + "\\" + TipoDoc + Documento + UF + Elrevia.Vcl.Units.SysUtils.DateToStr(Elrevia.Vcl.Units.SysUtils.Now()).Replace("/", "-") + "-cons-cad.xml", Config.PastaXMLRetorno + "\\" + TipoDoc + Documento + UF + Elrevia.Vcl.Units.SysUtils.DateToStr(Elrevia.Vcl.Units.SysUtils.Now()).Replace("/", "-") + "-ret-cons-cad.xml");
                }
                catch (Exception E)
                {
                    // On a connection failure, the message is shown only when messages are
                    // enabled, and then Fechar is asked to finish the application.
                    if (Config.ExibirMensagens)
                    {
                        System.Windows.Forms.MessageBox.Show("Falha ao tentar conexão com a SEFAZ com a seguinte mensagem: " + '\r' + '\r' + E.Message, "Falha na conexão", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    }
                    untRotinas.Units.untRotinas.Fechar(this, untConsts.TipoFinalizacao.tfAplicacao);
                }
                RetConsCad = (untClasseRetConsCad.TRetConsCad) RetConsCad.GerarObjeto(ArqRetorno);
                // Writes the A header line in this order: version, application version, status
                // code, reason, state, item, query time and state code, each followed by "|".
                LinhaArquivo = "A|" + RetConsCad.versao + "|" + RetConsCad.infCons.verAplic + "|" + RetConsCad.infCons.cStat + "|" + RetConsCad.infCons.xMotivo + "|" + RetConsCad.infCons.UF + "|" + RetConsCad.infCons.Item + "|" + RetConsCad.infCons.dhCons + "|" + RetConsCad.infCons.cUF + "|";
                ArqTXTRetorno.WriteWideString(LinhaArquivo, 0).WriteLn();
                // Skips B lines when infCad is null or empty. With three entries, Ultimo goes from
                // 2 to 3, and the do-while writes indices 0, 1 and 2.
                if (RetConsCad.infCons.infCad != null)
                {
                    int Primeiro = 0;
                    int Ultimo = (RetConsCad.infCons.infCad?.Length ?? 0) - 1;
                    int Indice = Primeiro;
                    if (Ultimo >= Indice)
                    {
                        Ultimo = Ultimo + 1;
                        do
                        {
                            // Writes one B line per registry entry. The address fields come from
                            // ender, so each entry must carry a non-null ender.
                            LinhaArquivo = "B|" + RetConsCad.infCons.infCad[Indice].IE + "|" + RetConsCad.infCons.infCad[Indice].Item + "|" + RetConsCad.infCons.infCad[Indice].UF + "|" + RetConsCad.infCons.infCad[Indice].cSit + "|" + RetConsCad.infCons.infCad[Indice].xNome + "|" + RetConsCad.infCons.infCad[Indice].xFant + "|" + RetConsCad.infCons.infCad[Indice].xRegApur + "|" + RetConsCad.infCons.infCad[Indice].CNAE + "|" + RetConsCad.infCons.infCad[Indice].dIniAtiv + "|" + RetConsCad.infCons.infCad[Indice].dUltSit + "|" + RetConsCad.infCons.infCad[Indice].dBaixa + "|" + RetConsCad.infCons.infCad[Indice].IEUnica + "|" + RetConsCad.infCons.infCad[Indice].IEAtual + "|" + RetConsCad.infCons.infCad[Indice].ender.xLgr + "|" + RetConsCad.infCons.infCad[Indice].ender.nro + "|" + RetConsCad.infCons.infCad[Indice].ender.xCpl + "|" + RetConsCad.infCons.infCad[Indice].ender.xBairro + "|" + RetConsCad.infCons.infCad[Indice].ender.cMun + "|" + RetConsCad.infCons.infCad[Indice].ender.xMun + "|" + RetConsCad.infCons.infCad[Indice].ender.CEP + "|";
                            ArqTXTRetorno.WriteWideString(LinhaArquivo, 0).WriteLn();
                            Indice++;
                        } while (Indice != Ultimo);
                    }
                }
                // Frees the reply, request and parsed objects at the end of each line, and
                // RetConsCad is reparsed from the next reply.
                TObjectHelper.Free(ArqRetorno);
                TObjectHelper.Free(ArqXML);
                RetConsCad.Free();
            }
            // Closes the reply file so its lines are flushed, then frees ConsCad and Config before
            // ending the process.
            Elrevia.Delphi.Units.System.CloseFile(ArqTXTRetorno);
            ConsCad.Free();
            Config.Free();
            Elrevia.Delphi.Units.System.Halt(0);
        }

        public TfrmCadConsultaCadastroLote(Component AOwner) : base(AOwner)
        {
        }

        /// <summary>
        /// Maps to the CreateNew constructor, which builds the form through the base constructor
        /// with the given Dummy and Marcador values.
        /// </summary>
        [TIdentifier("CreateNew")]
        public TfrmCadConsultaCadastroLote(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In, Optional] TCustomForm.__n0be0df517a220723ab663310 Marcador) : base(AOwner, Dummy, Marcador)
        {
        }
    }
}
