/*
 * Queries the tax authority for the result of a previously sent batch receipt, then turns the
 * answer into files. Executa runs once per start, guarded by the shared executar flag that
 * FormCreate, FormShow and FormActivate set and clear. It writes a pipe-delimited TXT summary with
 * an A header line and one B line per protNFe. For approved or denied notes it builds an nfeProc
 * XML that joins the sent NFe with its protocol. It then optionally makes backup copies, PDFs,
 * e-mails and DANFE prints. GeraErroArquivo writes a one-line A record with status 999 when
 * validation fails before any connection is made.
 */
namespace untNFeRetRecepcao
{
    using System;
    using System.IO;
    using System.Xml;
    using System.Windows.Forms;
    using Elrevia.Vcl;
    using Elrevia.Vcl.Units;
    using Elrevia.Delphi;
    using untClasseConfig;
    using untClasseConsReciNFe;
    using untClasseRetConsReciNFe;

    /// <summary>
    /// Objetivo: Consultar o recibo do Lote de Notas Fiscais enviado e receber o
    /// Lote de Notas Fiscais processado pela SEFAZ.
    /// </summary>
    public class TfrmNFeRetRecepcao : TForm
    {
        /// <summary>The class reference the start and the dispatcher pass to CreateForm.</summary>
        public sealed class MetaTfrmNFeRetRecepcao : global::Elrevia.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3
        {
            /// <summary>
            /// Single shared class reference whose constructor binds the base metaclass to this
            /// form's type handle.
            /// </summary>
            public static readonly MetaTfrmNFeRetRecepcao Instance = new MetaTfrmNFeRetRecepcao();
            public MetaTfrmNFeRetRecepcao() : base(typeof(TfrmNFeRetRecepcao).TypeHandle) { }
        }
        public TImage imgLogomarca;
        public TLabel lblConectando;
        public TLabel lblAguarde;
        public TPanel pnlWebservice;
        public TPanel pnlUF;
        public TPanel pnlAmbiente;
        public TPanel pnlSair;
        public TLabel Label3;
        public TImage Image2;
        /// <summary>
        /// Destination path for the per-note "copia" copies built in Executa; it is overwritten for
        /// each matching obsCont entry and read only right after being set.
        /// </summary>
        string Destino;

        public TfrmNFeRetRecepcao(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }

        /// <summary>
        /// Activate can fire again whenever focus returns to the form, for example after a message
        /// box closes, so the executar flag limits Executa to the first activation.
        /// </summary>
        public void FormActivate(object Sender)
        {
            //executar que marca que o sistema já foi iniciado.
            if (untNFeRetRecepcao.Units.untNFeRetRecepcao.executar)
            {
                // The flag is cleared before calling Executa so that activations raised by dialogs
                // inside Executa do not start a second run.
                untNFeRetRecepcao.Units.untNFeRetRecepcao.executar = false;
                Executa();
            }
        }

        /// <summary>
        /// Arms the one-shot run that FormActivate or FormShow consumes.
        /// </summary>
        public void FormCreate(object Sender)
        {
            // variável para executar o programa.
            untNFeRetRecepcao.Units.untNFeRetRecepcao.executar = true;
        }

        /// <summary>
        /// When screens are not to be shown, the work starts directly from Show and the flag is
        /// cleared first, so the later Activate does not run Executa again.
        /// </summary>
        public void FormShow(object Sender)
        {
            TConfig Config = new TConfig();
            Config = (TConfig) Config.GerarObjeto();
            // verificar se as mensagens deverão ser exibidas para o usuário ou não.
            // se deverão exibir as telas com informações para o usuário.
            // falso indica que não deverão ser exibidas as telas.
            if (!(Config.ExibirTelas))
            {
                untNFeRetRecepcao.Units.untNFeRetRecepcao.executar = false;
                Executa();
            }
            // This Config instance is used only for the ExibirTelas check; Executa loads its own.
            Config.Free();
        }


        public void pnlSairClick(object Sender)
        {
            Close();
        }

        public void pnlSairMouseEnter(object Sender)
        {
            // The hovered panel goes to MarcaBotao, and FormMouseEnter passes the whole form to
            // DesmarcaBotao, so moving from the panel onto the form reverses the mark.
            untRotinas.Units.untRotinas.MarcaBotao(Sender);
        }

        public void FormMouseEnter(object Sender)
        {
            untRotinas.Units.untRotinas.DesmarcaBotao(this);
        }
        /// <summary>
        /// Runs the whole receipt query: show connection data, validate the licence, build the
        /// request, poll up to 10 times, write the TXT return, then build distribution files and
        /// run the optional backup, PDF, e-mail and print steps. Config is reloaded midway, so the
        /// folder fields change meaning between phases.
        /// </summary>
        internal void Executa()
        {
            XmlTextReader xmlr;
            TConfig Config = new TConfig();
            Config = (TConfig)Config.GerarObjeto();
            TRetConsReciNFe RetConsReciNFe;
            int iTentativa;
            TConsReciNFe ConsReciNFe = new TConsReciNFe();
            untClasseEnviNFe.TNFe NotaFiscal = null;
            XmlDocument doc;
            XmlDocument docRet = new XmlDocument();
            string XNFe = "";
            string XmlDestino;
            string PastaBackupNota;
            RetConsReciNFe = new TRetConsReciNFe();
            if (!string.IsNullOrEmpty(Config.Logomarca))
            {
                imgLogomarca.Picture.LoadFromFile(Config.Logomarca);
            }
            // Model "65" selects the NFC-e return URL for display; any other model shows the NF-e
            // URL.
            if (untNFeRetRecepcao.Units.untNFeRetRecepcao.ModeloRetRec == "65")
            {
                pnlWebservice.Caption = Config.URLNFCeRetAutorizacao;
            }
            else
            {
                pnlWebservice.Caption = Config.URLNFeRetAutorizacao;
            }
            pnlUF.Caption = "UF: " + Config.UF;
            pnlAmbiente.Caption = "Ambiente: " + Config.Ambiente;
            // Refreshes through the shared form reference so the captions are painted before the
            // blocking validation and connection calls.
            untNFeRetRecepcao.Units.untNFeRetRecepcao.frmNFeRetRecepcao.Refresh();
            // Both validations share the same certificate, and Config is reloaded between them so
            // the second call starts from freshly loaded settings.
            string ValidacaoNFe = untRotinas.Units.untRotinas.ValidarCliente(ConsReciNFe.Certificado, Config, "55");
            Config = (TConfig)Config.GerarObjeto();
            string ValidacaoNFCe = untRotinas.Units.untRotinas.ValidarCliente(ConsReciNFe.Certificado, Config, "65");
            // Processing stops only when both models fail validation; if either one passes, the
            // run continues.
            if (!string.IsNullOrEmpty(ValidacaoNFe) && !string.IsNullOrEmpty(ValidacaoNFCe))
            {
                // Se não tiver os termos de aceitação, tem que gravar o erro em arquivo.
                GeraErroArquivo("EMISSÃO NFE: " + ValidacaoNFe
                                + "\r" 
                                + "\r" 
                                + "EMISSÃO NFCE: " 
                                + ValidacaoNFCe);

                if (Config.ExibirMensagens)
                    System.Windows.Forms.MessageBox.Show("EMISSÃO NFE: " + ValidacaoNFe
                                    + "\r"
                                    + "\r"
                                    + "EMISSÃO NFCE: "
                                    + ValidacaoNFCe,
                                    "Validação de Licença",
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Finalizar o Programa.
                System.Environment.Exit(0);
            }
            // The form stays on top while it works, and drops to fsNormal around dialogs and
            // refreshes throughout Executa.
            FormStyle = TFormStyle.fsStayOnTop;
            // The version is the four characters that start seven positions from the end of
            // XMLSchema. For a 20-character schema name this is Copy(…, 13, 4), which is
            // characters 13 to 16, just before the last four.
            ConsReciNFe.versao = Copy(ConsReciNFe.XMLSchema, ConsReciNFe.XMLSchema.Length - 7, 4);
            // tpAmb is only the first character of the Ambiente setting.
            ConsReciNFe.tpAmb = Copy(Config.Ambiente, 1, 1);
            ConsReciNFe.nRec = untNFeRetRecepcao.Units.untNFeRetRecepcao.ReciboRetRec;
            // Sets the shared model global, which the Connect call below reads back as its first
            // argument.
            untClasseConfig.Units.untClasseConfig.ModeloNota = untNFeRetRecepcao.Units.untNFeRetRecepcao.ModeloRetRec;
            // Começar a gerar os arquivos de retorno.
            // Guardar um arquivo por Dia. Cada Dia tem uma pasta.
            // verificar se a pasta referente ao ANO atual existe. Se não, criar a pasta.
            Config.PastaXMLRemessa = Config.PastaXMLRemessa + @"\" + Copy(SysUtils.DateToStr(SysUtils.Now()), 1, 4);
            if (!(SysUtils.DirectoryExists(Config.PastaXMLRemessa)))
            {
                SysUtils.CreateDir(Config.PastaXMLRemessa);
            }
            // verificar se a pasta referente ao MES atual existe. Se não, criar a pasta.
            Config.PastaXMLRemessa = Config.PastaXMLRemessa + @"\" + Copy(SysUtils.DateToStr(SysUtils.Now()), 6, 2);
            if (!(SysUtils.DirectoryExists(Config.PastaXMLRemessa)))
            {
                SysUtils.CreateDir(Config.PastaXMLRemessa);
            }
            // verificar se a pasta referente ao DIA atual existe. Se não, criar a pasta.
            Config.PastaXMLRemessa = Config.PastaXMLRemessa + @"\" + Copy(SysUtils.DateToStr(SysUtils.Now()), 9, 2);
            if (!(SysUtils.DirectoryExists(Config.PastaXMLRemessa)))
            {
                SysUtils.CreateDir(Config.PastaXMLRemessa);
            }
            // The same year/month/day nesting is built under the return folder, where Connect
            // writes the response file.
            Config.PastaXMLRetorno = Config.PastaXMLRetorno + @"\" + Copy(SysUtils.DateToStr(SysUtils.Now()), 1, 4);
            if (!(SysUtils.DirectoryExists(Config.PastaXMLRetorno)))
            {
                SysUtils.CreateDir(Config.PastaXMLRetorno);
            }
            // verificar se a pasta referente ao MES atual existe. Se não, criar a pasta.
            Config.PastaXMLRetorno = Config.PastaXMLRetorno + @"\" + Copy(SysUtils.DateToStr(SysUtils.Now()), 6, 2);
            if (!(SysUtils.DirectoryExists(Config.PastaXMLRetorno)))
            {
                SysUtils.CreateDir(Config.PastaXMLRetorno);
            }
            // verificar se a pasta referente ao DIA atual existe. Se não, criar a pasta.
            Config.PastaXMLRetorno = Config.PastaXMLRetorno + @"\" + Copy(SysUtils.DateToStr(SysUtils.Now()), 9, 2);
            if (!(SysUtils.DirectoryExists(Config.PastaXMLRetorno)))
            {
                SysUtils.CreateDir(Config.PastaXMLRetorno);
            }
            // gerar o arquivo xml de pedido de consulta de envio de lote de nfe
            doc = new XmlDocument();
            // The request is saved as {recibo}-ped-rec.xml in today's remessa folder; Connect
            // below is given that same path to send.
            doc = ConsReciNFe.GeraXML(Config.PastaXMLRemessa + @"\" + untNFeRetRecepcao.Units.untNFeRetRecepcao.ReciboRetRec + "-ped-rec.xml");
            // conectar para retornar a consulta de envio de lote de NFe.
            // Fazer 10 tentativas de 5 em 5 segundos.
            try
            {
                this.FormStyle = TFormStyle.fsNormal;
                // Polls at most 10 times. A status other than "105" breaks out at once with no
                // wait. A "105" waits 5000 ms before the next try, including after the tenth, so
                // the worst case adds about 50 seconds of sleep.
                for (iTentativa = 0; iTentativa != 10; iTentativa += 1)
                {
                    // chamar a unit de conexão para enviar o arquivo.
                    lblAguarde.Caption = "Aguarde... Tentativa " + SysUtils.IntToStr(iTentativa + 1);
                    Refresh();
                    // Connect sends the request file and is given the path {recibo}-pro-rec.xml in
                    // the return folder for the response. The XmlTextReader later reads that file,
                    // while docRet is the in-memory copy used when building nfeProc.
                    docRet = untConnect.Units.untConnect.Connect(untClasseConfig.Units.untClasseConfig.ModeloNota, "nferetrecepcao", Config.PastaXMLRemessa + @"\" + untNFeRetRecepcao.Units.untNFeRetRecepcao.ReciboRetRec + "-ped-rec.xml",
                                                                 Config.PastaXMLRetorno + @"\" + untNFeRetRecepcao.Units.untNFeRetRecepcao.ReciboRetRec + "-pro-rec.xml");
                    if (docRet != null)
                    {
                        RetConsReciNFe = (TRetConsReciNFe)RetConsReciNFe.GerarObjeto(docRet);
                    }
                    else
                    {
                        // A null answer shows a dialog and hands the form to Fechar with
                        // application scope.
                        System.Windows.Forms.MessageBox.Show("Conexão não retornou nenhum resultado.","Falha na conexão",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                        untRotinas.Units.untRotinas.Fechar(this, untConsts.TipoFinalizacao.tfAplicacao);
                    }
                    // Only "105", which the dialog below describes as still processing, keeps the
                    // loop going.
                    if (RetConsReciNFe.cStat != "105") break;
                    SysUtils.Sleep(5000);
                }
                // iTentativa reaches 10 only when the loop ran out without a break, that is, every
                // attempt returned "105".
                if (iTentativa == 10)
                // Mensagem de NFe em Processamento.
                {
                    System.Windows.Forms.MessageBox.Show("Foram feitas 10 tentativas de consulta ao recibo de envio do lote de NFes, porém ainda encontra-se em processamento (cstat 105). " + "\r" + "\r" + "O processo será interrompido. " + "\r" + "\r" + "Aguarde alguns minutos e tente novamente a consulta ao recibo ou execute a recuperação do retorno deste envio. ", "Falha na consulta do recibo",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                    untRotinas.Units.untRotinas.Fechar(this, untConsts.TipoFinalizacao.tfAplicacao);
                }
                // Restores the plain caption after the attempt counter and returns the form to
                // stay-on-top.
                lblAguarde.Caption = "Aguarde...";

                Refresh();
                this.FormStyle = TFormStyle.fsStayOnTop;
            }
            catch (System.Exception E)
            {
                if (Config.ExibirMensagens)
                {
                    // Connection exceptions are either shown or written to the TXT return through
                    // GeraErroArquivo, depending on ExibirMensagens; both paths then call Fechar
                    // with application scope.
                    System.Windows.Forms.MessageBox.Show("Falha ao tentar conexão com a SEFAZ com a seguinte mensagem: " + "\r" + "\r" + E.Message, "Falha na conexão", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    untRotinas.Units.untRotinas.Fechar(this, untConsts.TipoFinalizacao.tfAplicacao);
                }
                // Gravar em arquivo de retorno o erro de conexão.
                else
                {
                    GeraErroArquivo("Falha ao tentar conexão com a SEFAZ com a seguinte mensagem: " + "\r" + "\r" + E.Message);
                    untRotinas.Units.untRotinas.Fechar(this, untConsts.TipoFinalizacao.tfAplicacao);
                }
            }
            if (docRet != null)
            {
                RetConsReciNFe = (TRetConsReciNFe)RetConsReciNFe.GerarObjeto(docRet);
            }
            else
            {
                RetConsReciNFe.versao = "3.10";
                RetConsReciNFe.tpAmb = Copy(Config.Ambiente, 1, 1);
                RetConsReciNFe.verAplic = "";
                RetConsReciNFe.nRec = untNFeRetRecepcao.Units.untNFeRetRecepcao.ReciboRetRec;
                RetConsReciNFe.cStat = "999";
                RetConsReciNFe.xMotivo = "Falha na comunicação com a SEFAZ ou Número do Recibo Inválido";
                RetConsReciNFe.cUF = Copy(Config.UF, 1, 2);
            }
            // Exibir mensagem de retorno do pedido de consulta
            if (Config.ExibirMensagens && !untNFeRetRecepcao.Units.untNFeRetRecepcao.EnvioAutomatizadoRetRec)
            {
                // Dialog shown only for interactive, non-automated runs; any status other than
                // "104" then hands the form to Fechar before any files are generated.
                this.FormStyle = TFormStyle.fsNormal;
                System.Windows.Forms.MessageBox.Show("Status " + RetConsReciNFe.cStat + " - " + RetConsReciNFe.xMotivo + " em " +
                                     SysUtils.DateToStr(SysUtils.Now()) + " as " + SysUtils.TimeToStr(SysUtils.Now()) + ".", "Recepção de Lote de NFe",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                this.FormStyle = TFormStyle.fsStayOnTop;
                if (RetConsReciNFe.cStat != "104")
                    // Finalizar o Programa.
                    untRotinas.Units.untRotinas.Fechar(this, untConsts.TipoFinalizacao.tfAplicacao);
            }
            // ----------------------------------------------------------------
            // GERAR OS DADOS DE RETORNO DE PEDIDO DE CONSULTA RECIBO
            // ----------------------------------------------------------------
            this.FormStyle = TFormStyle.fsNormal;
            // From here on, the TXT return and the distribution files are produced.
            lblConectando.Caption = "Gerando Arquivo de Retorno...";
            lblConectando.Alignment = TAlignment.taCenter;
            untNFeRetRecepcao.Units.untNFeRetRecepcao.frmNFeRetRecepcao.Refresh();
            this.FormStyle = TFormStyle.fsStayOnTop;
            StreamWriter arqretenvlot;

            // Gravar o arquivo -pro-rec.txt - Txt do retorno do Pedido de Consulta
            // Gravar os dados do cabeçalho de envio de notas.
            // Verificar se a operação é 32 bits ou 16 bits
            // para definir o nome do arquivo de retorno.
            if (untVars.Units.untVars.bits == "16")
            {
                // In 16-bit mode the file name is the last eight characters of the receipt plus
                // ".txt". For a 15-character receipt this is Copy(r, 8, 8), which is characters 8
                // to 15. Copy clips a short or null receipt instead of throwing.
                arqretenvlot = new StreamWriter(Config.PastaTXTRetorno + @"\" + Copy(untNFeRetRecepcao.Units.untNFeRetRecepcao.ReciboRetRec, (untNFeRetRecepcao.Units.untNFeRetRecepcao.ReciboRetRec != null ? untNFeRetRecepcao.Units.untNFeRetRecepcao.ReciboRetRec.Length : 0) - 7, 8) + ".txt", false, System.Text.Encoding.Default);
            }
            else
            {
                // Otherwise the name is {recibo}-pro-rec.txt, the same name GeraErroArquivo uses,
                // and the file is overwritten because append is false.
                arqretenvlot = new StreamWriter(Config.PastaTXTRetorno + @"\" + untNFeRetRecepcao.Units.untNFeRetRecepcao.ReciboRetRec + "-pro-rec.txt", false, System.Text.Encoding.Default);
            }
            // Header record: A|versao|tpAmb|verAplic|nRec|cStat|xMotivo|cUF|, with a trailing pipe
            // after the last field.
            string linha = "A|" + RetConsReciNFe.versao + "|" + RetConsReciNFe.tpAmb + "|" + RetConsReciNFe.verAplic + "|" + RetConsReciNFe.nRec + "|" + RetConsReciNFe.cStat + "|" + RetConsReciNFe.xMotivo + "|" + RetConsReciNFe.cUF + "|";
            arqretenvlot.WriteLine(linha);
            // Abrir o arquivo XML do -pro-rec.xml - Retorno do Pedido de Consulta do Envido de Notas.
            xmlr = new XmlTextReader(Config.PastaXMLRetorno + @"\" + untNFeRetRecepcao.Units.untNFeRetRecepcao.ReciboRetRec + "-pro-rec.xml");
            TStringList Ok = new TStringList();
            Ok.Clear();
            // Config is reloaded so PastaXMLRemessa is again the base folder without today's
            // year/month/day suffix. The searches below append the date of each note's receipt
            // instead.
            Config.Free();
            Config = new TConfig();
            Config = (TConfig)Config.GerarObjeto();
            // pegar os protNFe
            iTentativa = 0;
            // Fifty protNFe slots are allocated, filled in the order the elements appear, with
            // iTentativa reused as the index from 0.
            RetConsReciNFe.SetaOcorProtNFe(50);
            // 50 ocorrências de ProtNFe. 50 do grupo G do registro B do arquivo retRetEnviNFe_v3.10
            while (xmlr.ReadToFollowing("protNFe"))
            {
                // Ok que será utilizado para gerar a impressão do documento.
                string Ok1 = "";
                // Each B line accumulates
                // versao|Id|tpAmb|verAplic|chNFe|dhRecbto|nProt|digVal|cStat|xMotivo|nNF|. Field
                // order follows the read order, so the reads must not be reordered.
                linha = "B|";
                xmlr.MoveToAttribute("versao");
                linha = linha + xmlr.Value + "|";
                RetConsReciNFe.protNFe[iTentativa].versao = xmlr.Value;
                // ------
                xmlr.ReadToFollowing("infProt");
                xmlr.MoveToAttribute("Id");
                linha = linha + xmlr.Value + "|";
                // Atribuir esta tag a rotina de leitura de XML através de Objeto
                RetConsReciNFe.protNFe[iTentativa].infProt = new TProtNFeInfProt();
                RetConsReciNFe.protNFe[iTentativa].infProt.Id = xmlr.Value;
                // An empty Id is stored as null instead of an empty string.
                if (string.IsNullOrEmpty(RetConsReciNFe.protNFe[iTentativa].infProt.Id))
                {
                    RetConsReciNFe.protNFe[iTentativa].infProt.Id = null;
                }
                // solução pois o destino tem que ser null
                // -----
                xmlr.ReadToFollowing("tpAmb");
                // ReadToFollowing leaves the reader on the element, and Read steps onto its text
                // node, which is the value taken here; the same pattern repeats for each leaf
                // field.
                xmlr.Read();
                linha = linha + xmlr.Value + "|";
                RetConsReciNFe.protNFe[iTentativa].infProt.tpAmb = xmlr.Value;
                // For UF code "31" in environment "2", verAplic is not read and an empty field is
                // written, keeping the B line's field count unchanged.
                if ((Copy(Config.UF, 1, 2) == "31") && (Copy(Config.Ambiente, 1, 1) == "2"))
                {
                    linha = linha + "|";
                    // não tem campo
                    RetConsReciNFe.protNFe[iTentativa].infProt.verAplic = "";
                    // não tem campo
                }
                else
                {
                    xmlr.ReadToFollowing("verAplic");
                    xmlr.Read();
                    linha = linha + xmlr.Value + "|";
                    RetConsReciNFe.protNFe[iTentativa].infProt.verAplic = xmlr.Value;
                }
                // ------
                xmlr.ReadToFollowing("chNFe");
                xmlr.Read();
                linha = linha + xmlr.Value + "|";
                RetConsReciNFe.protNFe[iTentativa].infProt.chNFe = xmlr.Value;
                string chNFe = xmlr.Value;
                // ------
                xmlr.ReadToFollowing("dhRecbto");
                xmlr.Read();
                linha = linha + xmlr.Value + "|";
                RetConsReciNFe.protNFe[iTentativa].infProt.dhRecbto = (DateTime)SysUtils.StrToDate(Copy(xmlr.Value, 1, 10));
                #region Rotina para buscar o Xml de uma data anterior
                // Only the first 10 characters of dhRecbto, the date part, are parsed; the stored
                // value and the search start date both drop the time.
                TDateTime dhRecbto = SysUtils.StrToDate(Copy(xmlr.Value, 1, 10));
                doc = new XmlDocument();
                NotaFiscal = new untClasseEnviNFe.TNFe();
                bool Encontrar1 = false;
                // Looks for the sent note at remessa\yyyy\mm\dd\{chNFe}-nfe.xml, starting at the
                // receipt date. Any load or parse failure moves back one day, and the search gives
                // up once the date is more than 1825 days before now.
                while (Encontrar1 == false)
                {
                    try
                    {
                        XNFe = Config.PastaXMLRemessa + @"\" + SysUtils.FormatFloat("00", dhRecbto.Year()) + @"\" + SysUtils.FormatFloat("00", dhRecbto.Month()) + @"\" + SysUtils.FormatFloat("00", dhRecbto.Day()) + @"\" + chNFe + "-nfe.xml";
                        doc.Load(XNFe);
                        NotaFiscal = (untClasseEnviNFe.TNFe)NotaFiscal.GerarObjeto(doc);
                        Encontrar1 = true;
                    }
                    catch (System.Exception)
                    {
                        dhRecbto -= 1;
                        if (dhRecbto < SysUtils.Now() - 1825)
                        {
                            this.FormStyle = TFormStyle.fsNormal;
                            if (Config.ExibirMensagens)
                            {
                                System.Windows.Forms.MessageBox.Show("A NF-e referente a chave " + chNFe + " não foi encontrada." + "\r" + "A pesquisa foi feita nos arquivos dos dias anteriores até o limite de 5 anos " + "a partir de hoje.", "NF-e não encontrada",MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            this.FormStyle = TFormStyle.fsStayOnTop;
                            Encontrar1 = true;
                        }
                    }
                }
                #endregion
                // Print entry for this note: file path, the dhRecbto text the reader is still on,
                // then the protocol number and a blank field.
                Ok1 = XNFe + "|";
                Ok1 = Ok1 + xmlr.Value + "|";
                // These reads move from dhRecbto's text to the node after it, with cUF "26" taking
                // one step fewer. If the reader does not land on nProt, the note is handled as
                // having no protocol.
                xmlr.Read();
                xmlr.Read();
                if (RetConsReciNFe.cUF != "26") xmlr.Read();
                if (xmlr.Name == "nProt") // possui tag nProt
                {
                    xmlr.Read();
                    linha = linha + xmlr.Value + "|";
                    RetConsReciNFe.protNFe[iTentativa].infProt.nProt = xmlr.Value;
                    Ok1 = Ok1 + xmlr.Value + "| |";
                    xmlr.ReadToFollowing("digVal");
                }
                else // não possui tag nProt
                {
                    // A missing nProt writes a run of spaces plus a pipe, so the following fields
                    // stay in place.
                    linha = linha + "               |";
                }
                if (xmlr.Name == "digVal") // possui tag digVal
                {
                    xmlr.Read();
                    // NaoGerarDigVal only blanks the TXT field; the digest bytes are still stored
                    // in the object.
                    if (Config.NaoGerarDigVal)
                    {
                        linha = linha + "|";
                    }
                    else
                    {
                        linha = linha + xmlr.Value + "|";
                    }
                    RetConsReciNFe.protNFe[iTentativa].infProt.digVal = Elrevia.Delphi.Units.System.BytesOf(xmlr.Value);
                }
                else // não possui a tag digVal
                {
                    linha = linha + "                            |";
                }
                // After the optional nProt/digVal handling the reader may already sit on cStat or
                // on another tag; it seeks cStat only in the latter case.
                if (xmlr.Name != "cStat") // não é cStat, e sim outra tag, assim procurar a tag cStat.
                {
                    xmlr.ReadToFollowing("cStat");
                } // agora o registro é o cStat
                xmlr.Read();
                linha = linha + xmlr.Value + "|";
                RetConsReciNFe.protNFe[iTentativa].infProt.cStat = xmlr.Value;
                // Only status "100" adds the note to the print list, while 110 and 150 still get
                // distribution files below.
                if (xmlr.Value == "100") // Aprovado
                {
                    Ok.Add(Ok1);
                }
                xmlr.ReadToFollowing("xMotivo");
                xmlr.Read();
                linha = linha + xmlr.Value + "|";
                RetConsReciNFe.protNFe[iTentativa].infProt.xMotivo = xmlr.Value;
                // Acrescentar o número da nota fiscal no registro B.
                linha = linha + NotaFiscal.infNFe.ide.nNF + "|";       // Número da NF
                NotaFiscal.Free();
                TObjectHelper.Free(doc);
                // Gravar o registro B de dados de retorno Protocolo de Envio da NF-e
                arqretenvlot.WriteLine(linha);
                // Advances the protNFe slot index for the next element.
                iTentativa += 1;
            } // fim do while
            xmlr.Close();
            // Fechar o arquivo de retorno.
            arqretenvlot.Close();
            // ------------------------------------------------------------------------
            // GERAR ARQUIVOS DISTRIBUIÇÃO
            // ------------------------------------------------------------------------
            this.FormStyle = TFormStyle.fsNormal;
            lblConectando.Caption = "Gerando Arquivos de Distribuição...";
            lblConectando.Alignment = TAlignment.taCenter;
            untNFeRetRecepcao.Units.untNFeRetRecepcao.frmNFeRetRecepcao.Refresh();
            this.FormStyle = TFormStyle.fsStayOnTop;

            string finalNFeRetAut;
            var MotivoRetAut = new TStringList();
            MotivoRetAut.Clear();
            int Cont;
            // Second pass over all 50 slots; unfilled ones have a null infProt and are skipped.
            for (Cont = 0; Cont <= RetConsReciNFe.protNFe.Length - 1; Cont += 1)
            {
                if (RetConsReciNFe.protNFe[Cont].infProt != null)
                {
                    // constar no xml com status de autorizada.
                    if (RetConsReciNFe.protNFe[Cont].infProt.cStat == "100" ||
                        RetConsReciNFe.protNFe[Cont].infProt.cStat == "110" ||  // 110 - NFe denegada
                        RetConsReciNFe.protNFe[Cont].infProt.cStat == "150")    // 150 - NFe Denegada por destinatário com problemas na SEFAZ
                    {
                        #region Rotina para buscar o Xml de uma data anterior
                        // Repeats the same backward day search as the first pass, now from the
                        // stored receipt date, to reload the sent NFe XML.
                        TDateTime dhRecbto = (TDateTime)RetConsReciNFe.protNFe[Cont].infProt.dhRecbto;
                        doc = new XmlDocument();
                        bool Encontrar1 = false;
                        while (Encontrar1 == false)
                        {
                            try
                            {
                                XNFe = Config.PastaXMLRemessa + @"\" + SysUtils.FormatFloat("00", dhRecbto.Year()) + @"\" + SysUtils.FormatFloat("00", dhRecbto.Month()) + @"\" + SysUtils.FormatFloat("00", dhRecbto.Day()) + @"\" + RetConsReciNFe.protNFe[Cont].infProt.chNFe + "-nfe.xml";
                                doc.Load(XNFe);
                                Encontrar1 = true;
                            }
                            catch (System.Exception)
                            {
                                dhRecbto -= 1;
                                if (dhRecbto < SysUtils.Now() - 1825)
                                {
                                    this.FormStyle = TFormStyle.fsNormal;
                                    if (Config.ExibirMensagens)
                                    {
                                        System.Windows.Forms.MessageBox.Show("A NF-e referente a chave " + RetConsReciNFe.protNFe[Cont].infProt.chNFe + " não foi encontrada." + "\r" + "A pesquisa foi feita nos arquivos dos dias anteriores até o limite de 5 anos " + "a partir de hoje.", "NF-e não encontrada",MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    }
                                    this.FormStyle = TFormStyle.fsStayOnTop;
                                    Encontrar1 = true;
                                }
                            }
                        }
                        #endregion
                        // Notes whose file has no NFe root element, including those never found,
                        // are skipped without a distribution file.
                        if (doc["NFe"] == null)
                        {
                            continue;
                        }
                        var proc= new untClasseProcNFe.TNfeProc();
                        proc.versao = Copy(proc.XMLSchema, proc.XMLSchema.Length - 7, 4);
                        // The nfeProc file goes in remessa\yyyy\mm\dd of the receipt date, named
                        // {nProt}_v{version}-procNfe.xml, with the version taken from the schema
                        // name as for the request.
                        finalNFeRetAut = Config.PastaXMLRemessa + @"\" + SysUtils.FormatFloat("00", ((TDateTime)RetConsReciNFe.protNFe[Cont].infProt.dhRecbto).Year()) + @"\" + SysUtils.FormatFloat("00", ((TDateTime)RetConsReciNFe.protNFe[Cont].infProt.dhRecbto).Month()) + @"\" + SysUtils.FormatFloat("00", ((TDateTime)RetConsReciNFe.protNFe[Cont].infProt.dhRecbto).Day()) + @"\" + RetConsReciNFe.protNFe[Cont].infProt.nProt + @"_v" + Copy(proc.XMLSchema,proc.XMLSchema.Length - 7,4) + @"-procNfe.xml";
                        XmlDocument docDist = proc.GeraXML(finalNFeRetAut);
                        // criar os nós para geração do xml<nfeProc/>
                        XmlNode Proc = docDist["nfeProc"];
                        // The nfeProc root from GeraXML receives the NFe node first and then the
                        // protocol node, both copied in with ImportNode.
                        Proc.AppendChild(docDist.ImportNode(doc["NFe"], true));
                        // The protocol is taken from docRet by position Cont. This works because
                        // both the slots and GetElementsByTagName follow document order, which
                        // holds as long as the file the reader used matches docRet.
                        Proc.AppendChild(docDist.ImportNode(docRet.DocumentElement.GetElementsByTagName("protNFe").Item(Cont), true));
                        // Overwrites the file GeraXML created with the completed document in
                        // UTF-8, and reloads it into proc for the backup and copy steps.
                        XmlTextWriter writer = new XmlTextWriter(finalNFeRetAut, new System.Text.UTF8Encoding());
                        docDist.WriteTo(writer);
                        writer.Close();
                        // Carregar a TNFe com o conteúdo do arquivo de distribuição que está com as 2 tags principais (nfe  e protNFe) (procNfe)
                        proc = (untClasseProcNFe.TNfeProc)proc.GerarObjeto(docDist);
                        // --------------------------
                        // GERAR ARQUIVOS BACKUP (CÓPIA ADICIONAL)
                        // --------------------------
                        if (!string.IsNullOrEmpty(SysUtils.Trim(Config.PastaBackup)))
                        {

                            // With BackupMesmaPasta set, the copy goes straight into PastaBackup.
                            // Otherwise a year/month/day tree is built from dhEmi characters 1–4,
                            // 6–7 and 9–10, the emission date rather than the receipt date.
                            if (Config.BackupMesmaPasta)
                            {
                                PastaBackupNota = Config.PastaBackup;
                            }
                            else
                            {
                                PastaBackupNota = Config.PastaBackup + @"\" +
                                                              Copy(proc.NFe.infNFe.ide.dhEmi, 1, 4);
                                if (!(SysUtils.DirectoryExists(PastaBackupNota)))
                                {
                                    SysUtils.CreateDir(PastaBackupNota);
                                }

                                PastaBackupNota = PastaBackupNota + @"\" + Copy(proc.NFe.infNFe.ide.dhEmi, 6, 2);
                                if (!(SysUtils.DirectoryExists(PastaBackupNota)))
                                {
                                    SysUtils.CreateDir(PastaBackupNota);
                                }

                                PastaBackupNota = PastaBackupNota + @"\" + Copy(proc.NFe.infNFe.ide.dhEmi, 9, 2);
                                if (!(SysUtils.DirectoryExists(PastaBackupNota)))
                                {
                                    SysUtils.CreateDir(PastaBackupNota);
                                }

                            }

                            // A custom name is used only when UsarNomeNaCopia is set and CamposPDF
                            // is non-blank; CamposPDF is a pipe-delimited list of fields passed to
                            // GeraNomePDF.
                            if (Config.UsarNomeNaCopia &&
                               !string.IsNullOrEmpty(SysUtils.Trim(Config.CamposPDF)))
                            {
                                var Campos = new TStringList();
                                Campos.Delimiter = '|';

                                Campos.DelimitedText = Config.CamposPDF;
                                // ReplaceStr swaps every "pdf" in the generated name, not only the
                                // extension, to make an xml file name.
                                XmlDestino = PastaBackupNota + @"\" +
                                          StrUtils.ReplaceStr(untRotinas.Units.untRotinas.GeraNomePDF(proc,
                                                                                                      Campos,
                                                                                                      Config.PrefixoPDF,
                                                                                                      Config.SufixoPDF),
                                                              "pdf", "xml");
                                Campos.Free();
                            }
                            else
                            {
                                XmlDestino = PastaBackupNota + @"\" +
                                          SysUtils.ExtractFileName(finalNFeRetAut);
                            }

                            // CopyFile with false overwrites an existing target; a failed copy is
                            // always reported, regardless of ExibirMensagens.
                            if (Windows.CopyFile(finalNFeRetAut, XmlDestino, false) == false)
                            {
                                System.Windows.Forms.MessageBox.Show("Falha na cópia do backup da nota fiscal de " +
                                                      finalNFeRetAut + " para " + XmlDestino + ".",
                                                      "Erro na cópia",MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                        }
                        // Each distributed note is queued for e-mail as its path followed by four
                        // empty pipe-separated fields.
                        MotivoRetAut.Add(finalNFeRetAut + "||||");
                        // --------------------------
                        // GERAR ARQUIVOS DE IMAGEM DOS DISTRIBUIÇÃO
                        // --------------------------
                        if (Config.SempreGerarPDF)
                        {
                            this.FormStyle = TFormStyle.fsNormal;
                            lblConectando.Caption = "Gerando PDF do DANFE/DANFCE...";
                            lblConectando.Alignment = TAlignment.taCenter;
                            untNFeRetRecepcao.Units.untNFeRetRecepcao.frmNFeRetRecepcao.Refresh();
                            this.FormStyle = TFormStyle.fsStayOnTop;
                            // Without a PDF folder, the PDF is written beside the nfeProc file.
                            if (string.IsNullOrEmpty(SysUtils.Trim(Config.PastaPDF)))
                            {
                                untRotinas.Units.untRotinas.GeraPDF(finalNFeRetAut,
                                                  SysUtils.ExtractFilePath(finalNFeRetAut));
                            }
                            else
                            {
                                untRotinas.Units.untRotinas.GeraPDF(finalNFeRetAut,
                                                  Config.PastaPDF + @"\");
                            }
                        }


                        // --------------------------
                        // GERAR ARQUIVOS BACKUP (CÓPIA ADICIONAL)
                        // --------------------------
                        if ((proc.NFe.infNFe.infAdic != null) &&
                          (proc.NFe.infNFe.infAdic.obsCont != null))
                        {
                            int Cont1;
                            // Each obsCont entry whose xCampo is "copia", in any letter case,
                            // names a folder for an extra copy; CreateDir makes only the last
                            // level of that path.
                            for (Cont1 = 0; Cont1 <= proc.NFe.infNFe.infAdic.obsCont.Length - 1; Cont1 += 1)
                            {
                                // PARA SALVAR EM UMA PASTA ESPECÍFICA
                                if (proc.NFe.infNFe.infAdic.obsCont[Cont1].xCampo.ToLower() == "copia")
                                {
                                    // verificar se a pasta informada existe. Se não, criar a pasta.
                                    if (!SysUtils.DirectoryExists(proc.NFe.infNFe.infAdic.obsCont[Cont1].xTexto))
                                    {
                                        SysUtils.CreateDir(proc.NFe.infNFe.infAdic.obsCont[Cont1].xTexto);
                                    }
                                    // Se os campos do nome do pdf foram informados, usar o nome gerado a partir deles.
                                    if (!string.IsNullOrEmpty(SysUtils.Trim(Config.CamposPDF)))
                                    {
                                        var Campos = new TStringList();
                                        Campos.Delimiter = '|';
                                        Campos.DelimitedText = Config.CamposPDF;
                                        // Naming matches the backup rule but needs only CamposPDF,
                                        // not UsarNomeNaCopia; without it, the nfeProc name is
                                        // used.
                                        Destino = proc.NFe.infNFe.infAdic.obsCont[Cont1].xTexto + @"\" + untRotinas.Units.untRotinas.GeraNomePDF(proc,
                                                Campos,
                                                Config.PrefixoPDF,
                                                Config.SufixoPDF);
                                        Destino = StrUtils.ReplaceStr(Destino, "pdf", "xml");
                                        Campos.Free();
                                    }
                                    else // Manualmente.
                                    {
                                        Destino = proc.NFe.infNFe.infAdic.obsCont[Cont1].xTexto + @"\" + RetConsReciNFe.protNFe[Cont].infProt.nProt + @"_v" + Copy(proc.XMLSchema,proc.XMLSchema.Length - 7,4) + "-procNfe.xml";
                                    }

                                    // Unlike the backup copy, a failed extra copy is reported only
                                    // when ExibirMensagens is set.
                                    if (Windows.CopyFile(finalNFeRetAut, Destino, false) == false)
                                    {
                                        if (Config.ExibirMensagens)
                                        {
                                            System.Windows.Forms.MessageBox.Show("Falha na cópia do arquivo da nota fiscal de " +
                                                                  finalNFeRetAut + " para " + Destino + ".",
                                                                  "Erro na cópia", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        }
                                    }
                                }
                            }
                        }
                        // finalização da atividade do commponente
                        proc.Free();
                        NotaFiscal.Free();
                        TObjectHelper.Free(doc);
                        TObjectHelper.Free(docDist);
                    }
                }
            }
            // --------------------------
            // ENVIAR POR EMAIL
            // --------------------------
            // Verificar se o usuário informou um email para envio das mensagens de email.
            // O usuário na manutenção fica na aba e-mail -> [  ]Enviar para o cliente após autorizar a NF-e.
            // Destinatários: (os parametros abaixo significam que o campo destinatário está preenchido)
            // Config.Email <> '' e Config.EmailAutorizacao
            // ----------------------------------------
            // Prepara os emails das notas que foram autorizadas pela SEFAZ.
            if (Config.EnviarEmailAutorizacao && MotivoRetAut.Count > 0)
            {
                this.FormStyle = TFormStyle.fsNormal;
                lblConectando.Caption = "Enviando e-mails aos Destinatários...";
                lblConectando.Alignment = TAlignment.taCenter;
                untNFeRetRecepcao.Units.untNFeRetRecepcao.frmNFeRetRecepcao.Refresh();
                // EnviaEmail returns error lines, which are appended to erros.txt in the TXT
                // return folder, so earlier runs' errors are kept.
                TStringList Retorno = untRotinas.Units.untRotinas.EnviaEmail(MotivoRetAut);
                // Abrir o arquivo de erros.
                arqretenvlot = new StreamWriter(Config.PastaTXTRetorno + @"\erros.txt", true, System.Text.Encoding.Default);
                // Olhar se Retorno tem alguma coisa e gerar o arquivo com os erros.
                if (Retorno.Count > 0)
                {
                    for (Cont = 0; Cont <= Retorno.Count - 1; Cont += 1)
                    {
                        arqretenvlot.WriteLine(Retorno[Cont]);
                    }
                }
                // Fechar o arquivo.
                arqretenvlot.Close();
                MotivoRetAut.Free();
                this.FormStyle = TFormStyle.fsStayOnTop;
            }
            MotivoRetAut.Free();
            // Imprimir o DANFE apenas nas notas que foram aprovadas.
            if (Ok.Count > 0)
            {
                // Printing needs at least one status-100 note and the DANFE flag matching the
                // model: EmitirDANFENFCe for "65", EmitirDANFE for "55".
                if ((untNFeRetRecepcao.Units.untNFeRetRecepcao.ModeloRetRec == "65" && Config.EmitirDANFENFCe) || (untNFeRetRecepcao.Units.untNFeRetRecepcao.ModeloRetRec == "55" && Config.EmitirDANFE))
                {
                    this.FormStyle = TFormStyle.fsNormal;
                    lblConectando.Caption = "Gerando Impressão do DANFE/DANFCE...";
                    lblConectando.Alignment = TAlignment.taCenter;
                    untNFeRetRecepcao.Units.untNFeRetRecepcao.frmNFeRetRecepcao.Refresh();
                    // The print list holds one path|dhRecbto|nProt| | entry per approved note,
                    // with copies and printer taken from the shared settings.
                    untRotinas.Units.untRotinas.ImprimeDanfe(Ok,
                                       untNFeRetRecepcao.Units.untNFeRetRecepcao.NumeroCopiasRetRec,
                                       untNFeRetRecepcao.Units.untNFeRetRecepcao.ImpressoraRetRec,
                                       "", "N", false);
                    this.FormStyle = TFormStyle.fsStayOnTop;
                }
            }
            Ok.Free();
            // Finalização do componente de Conexão
            TObjectHelper.Free(docRet);
            TObjectHelper.Free(doc);
            RetConsReciNFe.Free();
            ConsReciNFe.Free();
            Config.Free();
            // Finalizar o programa com o Form completamente fechado e sem nenhuma informação.
            untRotinas.Units.untRotinas.Fechar(this, untConsts.TipoFinalizacao.tfForm);
        }


        /// <summary>
        /// Writes a single A line with version 3.10, empty verAplic, status 999 and the given
        /// reason to {recibo}-pro-rec.txt, replacing any existing file. The reason may contain CR
        /// characters, as the licence message does.
        /// </summary>
        internal void GeraErroArquivo(string Motivo)
        {
            TConfig Config = new TConfig();
            Config = (TConfig)Config.GerarObjeto();
            StreamWriter arqretenvlot;

            // Gravar o arquivo -pro-rec.txt - TXT De Retorno do Envio de Lote
            // Gravar os dados do cabeçalho de envio de notas.
            arqretenvlot = new StreamWriter(Config.PastaTXTRetorno + @"\" + untNFeRetRecepcao.Units.untNFeRetRecepcao.ReciboRetRec + "-pro-rec.txt", false, System.Text.Encoding.Default);
            // The fields are in the same order as the A line in Executa, so consumers of the TXT
            // read both kinds of file the same way.
            string linha = "A|3.10|" + Copy(Config.Ambiente, 1, 1) + "|" + "|" + untNFeRetRecepcao.Units.untNFeRetRecepcao.ReciboRetRec + "|" + "999|" + Motivo + "|" + Copy(Config.UF, 1, 2) + "|";
            arqretenvlot.WriteLine(linha);
            arqretenvlot.Close();
            Config.Free();
        }

        // Retorna parte do texto a partir da posição informada (a primeira posição é 1).
        private static string Copy(string S, int Index, int Count)
        {
            // One-based substring that never throws. A null string, a start past the end or a
            // non-positive count gives "", a start below 1 is raised to 1, and the count is
            // clipped. Example: Copy("abcdef", 5, 4) keeps the count 2 and returns "ef".
            if (S == null) return "";
            if (Index < 1) Index = 1;
            if (Index > S.Length || Count <= 0) return "";
            if (Count > S.Length - Index + 1) Count = S.Length - Index + 1;
            return S.Substring(Index - 1, Count);
        }

    }
}
