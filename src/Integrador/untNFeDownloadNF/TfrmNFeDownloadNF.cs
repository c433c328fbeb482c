/*
 * Runs one distribution query per access key in a pipe-delimited text batch, saves the returned
 * XML documents and writes a text response file. FormActivate and FormShow both go through the
 * shared fExecutou flag, so Executa starts at most once: from OnActivate when TConfig.ExibirTelas
 * is true and from OnShow when it is false. Executa checks the licence for models "55" and "65",
 * builds year/month/day subfolders and reads the batch file. For each "B" line it builds a
 * distDFeInt with a distDFeIntConsChNFe, sends it through untConnect and turns the reply into
 * "A"/"B" response lines. It then reports totals and closes the form through Fechar.
 */
using System;
using Elrevia.Delphi;
using Elrevia.Delphi.Units;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;
using Microsoft.Win32;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.Runtime.InteropServices;
using untClasseConfig;
using untClasseCancNFe;
using untClasseRetCancNFe;
using untClasseRetInutNFe;
using untClasseRetConsReciNFe;
using untClasseRetConsSitNFe;
using untClasseRetEnvEvento;
using untClasseRetConsCad;
using untClasseRetdistDFeInt;
using untClasseResNFe;
using untClasseProcNFe;
using untClasseDistDFeInt;
using untClasseConsSitNFe;
using untClasseConsReciNFe;
using untClasseConsCad;
using untConnect;
using untRotinas.Units;
using untNFeDownloadNF.Units;
using untConsts;

namespace untNFeDownloadNF
{
    /// <summary>
    /// TfrmNFeDownloadNF - delphi class TfrmNFeDownloadNF
    /// </summary>
    [TUnitName("untNFeDownloadNF")]
    public class TfrmNFeDownloadNF : TForm
    {
        /// <summary>The class reference the start and the dispatcher pass to CreateForm.</summary>
        public sealed class MetaTfrmNFeDownloadNF : global::Elrevia.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3
        {
            /// <summary>
            /// Single shared class reference, so callers can pass the form's class without creating
            /// a new metaclass object each time.
            /// </summary>
            public static readonly MetaTfrmNFeDownloadNF Instance = new MetaTfrmNFeDownloadNF();
            /// <summary>
            /// Hands the form type's runtime handle to the base metaclass, which ties this
            /// reference to TfrmNFeDownloadNF.
            /// </summary>
            public MetaTfrmNFeDownloadNF() : base(typeof(TfrmNFeDownloadNF).TypeHandle) { }
        }
        #region Properties
        /// <summary>
        /// TImage - delphi class TImage
        /// </summary>
        public TImage imgLogomarca;
        /// <summary>
        /// TLabel - delphi class TLabel
        /// </summary>
        public TLabel Label1;
        /// <summary>
        /// TLabel - delphi class TLabel
        /// </summary>
        public TLabel lblAguarde;
        /// <summary>
        /// TPanel - delphi class TPanel
        /// </summary>
        public TPanel pnlWebservice;
        /// <summary>
        /// TPanel - delphi class TPanel
        /// </summary>
        public TPanel pnlUF;
        /// <summary>
        /// TPanel - delphi class TPanel
        /// </summary>
        public TPanel pnlAmbiente;
        /// <summary>
        /// TPanel - delphi class TPanel
        /// </summary>
        public TPanel pnlSair;
        /// <summary>
        /// TLabel - delphi class TLabel
        /// </summary>
        public TLabel Label3;
        /// <summary>
        /// TImage - delphi class TImage
        /// </summary>
        public TImage Image2;
        #endregion Properties

        #region Methods
        /// <summary>
        /// FormActivate - delphi class TfrmNFeDownloadNF
        /// </summary>
        /// <param name="Sender">object</param>
        public void FormActivate(Object Sender)
        {
            // The batch runs once, on the first activation, and only when screens are shown.
            if (fExecutou)
            {
                return;
            }
            // GerarObjeto returns the populated configuration object that replaces the blank
            // instance; only ExibirTelas is needed here, so it is copied before Free.
            TConfig c = new TConfig();
            c = (TConfig)c.GerarObjeto();
            bool lExibirTelas = c.ExibirTelas;
            c.Free();
            if (lExibirTelas)
            {
                // The flag is set before Executa runs, so any activation raised while Executa is
                // running, such as focus coming back after one of its message boxes, returns at
                // once instead of starting a second batch.
                fExecutou = true;
                this.Executa();
            }
        }

        /// <summary>
        /// Shared by FormActivate and FormShow; once true, neither handler calls Executa again for
        /// this form instance.
        /// </summary>
        private bool fExecutou;

        /// <summary>
        /// FormShow - delphi class TfrmNFeDownloadNF
        /// </summary>
        /// <param name="Sender">object</param>
        public void FormShow(Object Sender)
        {
            TConfig c = new TConfig();
            c = (TConfig)c.GerarObjeto();
            // This is the counterpart of FormActivate: with ExibirTelas false the batch starts
            // from OnShow, and fExecutou keeps the two handlers from both running it.
            if (!c.ExibirTelas && !fExecutou)
            {
                fExecutou = true;
                Executa();
            }
            c.Free();
        }

        /// <summary>
        /// FormMouseEnter - delphi class TfrmNFeDownloadNF
        /// </summary>
        /// <param name="Sender">object</param>
        public void FormMouseEnter(Object Sender)
        {
            // Together with pnlSairMouseEnter this gives hover feedback: entering the Sair panel
            // passes that panel to MarcaBotao, and moving back onto the form passes the form to
            // DesmarcaBotao.
            untRotinas.Units.untRotinas.DesmarcaBotao(this);
        }

        /// <summary>
        /// pnlSairClick - delphi class TfrmNFeDownloadNF
        /// </summary>
        /// <param name="Sender">object</param>
        public void pnlSairClick(Object Sender)
        {
            Close();
        }

        /// <summary>
        /// pnlSairMouseEnter - delphi class TfrmNFeDownloadNF
        /// </summary>
        /// <param name="Sender">object</param>
        public void pnlSairMouseEnter(Object Sender)
        {
            untRotinas.Units.untRotinas.MarcaBotao(Sender);
        }

        /// <summary>
        /// Runs the whole batch on the UI thread. It writes every response line to the retorno file
        /// before the summary, then closes the form with Fechar.
        /// </summary>
        internal void Executa()
        {

            TConfig c = new TConfig();
            c = (TConfig)c.GerarObjeto();

            // The logo is loaded only when a path is configured; otherwise the image set at design
            // time stays.
            if (!string.IsNullOrEmpty(c.Logomarca))
            { imgLogomarca.Picture.LoadFromFile(c.Logomarca); }

            pnlWebservice.Caption = c.URLNFeDownloadNF;
            pnlUF.Caption = "UF: " + c.UF;
            pnlAmbiente.Caption = "Ambiente: " + c.Ambiente;

            // Atualiza a imagem
            this.Refresh();

            TStringList lstArquivo;
            TStringList lstLinhaSeparada;
            int lLoop, lLoop2;

            // This first instance is only used to reach its Certificado for the two licence
            // checks, and it is freed at once afterwards.
            distDFeInt objDistDFe = new distDFeInt();

            string xMsg;
            string xCNPJ = null;
            // Success counters for the summary: full documents (procNFe) and summaries (resNFe)
            // saved to PastaDownloads.
            int qnt_NFe, qnt_resumo;

            XmlDocument xmlRetConsultaDFe;

            retDistDFeInt objRetDistDFeInt;

            distDFeIntConsChNFe objConsChNFe;

            XmlDocument xmlEnviConsultaDFe;

            XmlDocument xmlNfeProc;
            XmlDocument xmlResNFe;
            TNfeProc objNfeProc;

            resNFe objResNFe;

            // ValidarCliente is run once per model, "55" and "65". The rest of Executa treats an
            // empty result as a passed check and any other text as the reason it failed.
            string lmsgValidoNFe = untRotinas.Units.untRotinas.ValidarCliente(objDistDFe.Certificado, c, "55");

            // A freshly generated configuration is read before the second licence check, so the
            // "65" check gets its own TConfig.
            c = (TConfig)c.GerarObjeto();

            string lmsgValidoNFCe = untRotinas.Units.untRotinas.ValidarCliente(objDistDFe.Certificado, c, "65");

            // The batch stops only when both models fail. If just one fails, the loop below skips
            // keys of that model and processes the rest.
            if (System.String.Compare(lmsgValidoNFe, "", StringComparison.Ordinal) != 0
                &&
                System.String.Compare(lmsgValidoNFCe, "", StringComparison.Ordinal) != 0)
            {
                if (c.ExibirMensagens)
                {
                    MessageBox.Show("EMISSÃO NFE: " + lmsgValidoNFe + "\r" +
                        "\r" + "EMISSÃO NFCE: " + lmsgValidoNFCe, "Validação de Licença", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                // Ends the process with exit code 0 and writes no response file.
                System.Environment.Exit(0);
            }

            objDistDFe.Free();

            // Cria diretorios para armazenar os arquivos
            c.PastaXMLRemessa = c.PastaXMLRemessa + "\\" + System.Convert.ToString(SysUtils.DateToStr(SysUtils.Now())).Substring(1 - 1, 4);
            // The remessa folder gains three levels taken from DateToStr(Now()): characters 1–4,
            // then 6–7, then 9–10. For a year-first format such as yyyy-mm-dd this gives
            // ...\yyyy\mm\dd. Each level is created on its own because CreateDir makes only one
            // folder.
            if (!SysUtils.DirectoryExists(c.PastaXMLRemessa))
            {
                SysUtils.CreateDir(c.PastaXMLRemessa);
            }

            c.PastaXMLRemessa = c.PastaXMLRemessa + "\\" + System.Convert.ToString(SysUtils.DateToStr(SysUtils.Now())).Substring(6 - 1, 2);
            if (!SysUtils.DirectoryExists(c.PastaXMLRemessa))
            {
                SysUtils.CreateDir(c.PastaXMLRemessa);
            }

            c.PastaXMLRemessa = c.PastaXMLRemessa + "\\" + System.Convert.ToString(SysUtils.DateToStr(SysUtils.Now())).Substring(9 - 1, 2);
            if (!SysUtils.DirectoryExists(c.PastaXMLRemessa))
            {
                SysUtils.CreateDir(c.PastaXMLRemessa);
            }

            // The retorno folder gets the same date-based levels, so each request file and its
            // reply are stored under matching dated paths.
            c.PastaXMLRetorno = c.PastaXMLRetorno + "\\" + System.Convert.ToString(SysUtils.DateToStr(SysUtils.Now())).Substring(1 - 1, 4);
            if (!SysUtils.DirectoryExists(c.PastaXMLRetorno))
            {
                SysUtils.CreateDir(c.PastaXMLRetorno);
            }

            c.PastaXMLRetorno = c.PastaXMLRetorno + "\\" + System.Convert.ToString(SysUtils.DateToStr(SysUtils.Now())).Substring(6 - 1, 2);
            if (!SysUtils.DirectoryExists(c.PastaXMLRetorno))
            {
                SysUtils.CreateDir(c.PastaXMLRetorno);
            }

            c.PastaXMLRetorno = c.PastaXMLRetorno + "\\" + System.Convert.ToString(SysUtils.DateToStr(SysUtils.Now())).Substring(9 - 1, 2);
            if (!SysUtils.DirectoryExists(c.PastaXMLRetorno))
            {
                SysUtils.CreateDir(c.PastaXMLRetorno);
            }

            // The batch file and the response file have the same name (DownArquivo) but sit in
            // PastaTXTRemessa and PastaTXTRetorno.
            lstArquivo = new TStringList();
            // Carrega uma string de arquivo de texto (Remessa)
            lstArquivo.LoadFromFile(c.PastaTXTRemessa + "\\" + untNFeDownloadNF.Units.untNFeDownloadNF.DownArquivo);

            qnt_NFe = 0;
            qnt_resumo = 0;
            // Counts keys whose reply had cStat 109 or 217. Replies with any other status than
            // these and 138 are neither counted nor written to the response file.
            int qnt_Erro = 0;

            // O arquivo de resposta de lote(retorno) é armazenado na pasta c.PastaTXTRetorno
            Elrevia.Delphi.Text arqresp = default(Elrevia.Delphi.Text);
            Elrevia.Delphi.Units.System.AssignFile(ref arqresp, c.PastaTXTRetorno + "\\" + untNFeDownloadNF.Units.untNFeDownloadNF.DownArquivo);
            // Rewrite creates the response file or empties an existing one, so each run replaces
            // the previous response.
            Elrevia.Delphi.Units.System.Rewrite(arqresp);
            string xlinhaResp;

            // Descarrega a lista
            for (lLoop = 0; lLoop <= lstArquivo.Count - 1; lLoop++)
            {
                lstLinhaSeparada = new TStringList();
                // StrictDelimiter makes only '|' split fields, so spaces inside a field do not
                // split it.
                lstLinhaSeparada.Delimiter = '|';
                lstLinhaSeparada.StrictDelimiter = true;
                lstLinhaSeparada.DelimitedText = lstArquivo.get_Strings(lLoop);

                // The record type in field 1 is upper-cased, so "a" and "b" also match. Lines of
                // any other type are skipped.
                switch (SysUtils.UpperCase(lstLinhaSeparada.get_Strings(1 - 1)))
                {
                    case "A":
                        // The CNPJ or CPF from an "A" line is used for every "B" line after it
                        // until the next "A" line replaces it.
                        xCNPJ = lstLinhaSeparada.get_Strings(2 - 1);
                        break;
                    // Field 2 of a "B" line is a 44-character access key. Characters 21–22 are
                    // compared with "55" and "65" to pick which licence result applies.
                    case "B":
                        // valida se o a licença é para NFe e se o processo está emitindo NFe
                        if (System.String.Compare(System.Convert.ToString(lstLinhaSeparada.get_Strings(2 - 1)).Substring(21 - 1, 2), "55", StringComparison.Ordinal) == 0
                            &&
                            System.String.Compare(lmsgValidoNFe, "", StringComparison.Ordinal) != 0)
                        {
                            // "*" marks a failure that has already been reported. The first key of
                            // a failed model shows the message, and later keys of that model are
                            // skipped without another message.
                            if (System.String.Compare(lmsgValidoNFe, "*", StringComparison.Ordinal) != 0 && c.ExibirMensagens)
                            {
                                MessageBox.Show("Este lote contém uma ou mais NFes. Porém a validação da sua licença falhou com a seguinte mensagem:\r" +
                                    "\r" + lmsgValidoNFe + "\r" + "\r" + "O processamento continuará porém apenas as NFCes serão processadas.", "Validação de Licença", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            // This key is not queried. Only keys of a model whose check passed, or
                            // of a model other than 55 or 65, reach the else branch.
                            lmsgValidoNFe = "*";
                        }
                        else if (System.String.Compare(System.Convert.ToString(lstLinhaSeparada.get_Strings(2 - 1)).Substring(21 - 1, 2), "65", StringComparison.Ordinal) == 0
                            &&
                            System.String.Compare(lmsgValidoNFCe, "", StringComparison.Ordinal) != 0)
                        {
                            if (System.String.Compare(lmsgValidoNFCe, "*", StringComparison.Ordinal) != 0 && c.ExibirMensagens)
                            {
                                MessageBox.Show("Este lote contém uma ou mais NFCes. Porém a validação da sua licença falhou com a seguinte mensagem:\r" +
                                    "\r" + lmsgValidoNFCe + "\r" + "\r" + "O processamento continuará porém apenas as NFes serão processadas.", "Validação de Licença", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            lmsgValidoNFCe = "*";
                        }
                        else
                        {
                            // Monta a nota a ser enviada
                            objDistDFe = new distDFeInt();
                            xmlEnviConsultaDFe = new XmlDocument();

                            objRetDistDFeInt = new retDistDFeInt();

                            // The version is the four characters that start eight from the end of
                            // XMLSchema. A name ending in "_v1.01.xsd" gives "1.01".
                            objDistDFe.versao = System.Convert.ToString(objDistDFe.XMLSchema).Substring((objDistDFe.XMLSchema != null ? objDistDFe.XMLSchema.Length : 0) - 7 - 1, 4);
                            // Only the first character of Ambiente is used as tpAmb, and only the
                            // first two characters of UF as cUFAutor.
                            objDistDFe.tpAmb = System.Convert.ToString(c.Ambiente).Substring(1 - 1, 1);
                            objDistDFe.cUFAutor = System.Convert.ToString(c.UF).Substring(1 - 1, 2);

                            objDistDFe.Item = xCNPJ;
                            // A 14-character document is sent as a CNPJ element and anything else
                            // as a CPF element. This includes a null xCNPJ when no "A" line came
                            // before this key; its length counts as 0.
                            if ((xCNPJ != null ? xCNPJ.Length : 0) == 14)
                            {
                                objDistDFe.ItemElementName = untClasseBase.TipoDocumento.tdCNPJ;
                            }
                            else
                            {
                                objDistDFe.ItemElementName = untClasseBase.TipoDocumento.tdCPF;
                            }


                            objConsChNFe = new distDFeIntConsChNFe();
                            objConsChNFe.chNFe = lstLinhaSeparada.get_Strings(2 - 1);

                            objDistDFe.Item1 = objConsChNFe;

                            xmlEnviConsultaDFe = new XmlDocument();
                            // GeraXML writes the request to this path. The remessa path given to
                            // Connect below must match it exactly, since both are built from the
                            // same chNFe.
                            xmlEnviConsultaDFe = objDistDFe.GeraXML(c.PastaXMLRemessa + "\\" + objConsChNFe.chNFe + "-ped-download.xml");

                            xmlRetConsultaDFe = new XmlDocument();
                            try
                            {
                                // The request goes to the "nfedistribuicaodfe" service under model
                                // "55", whatever the key's model. The reply file is named
                                // <key>-download.xml in the retorno folder.
                                xmlRetConsultaDFe = untConnect.Units.untConnect.Connect("55", "nfedistribuicaodfe", c.PastaXMLRemessa + "\\" + objConsChNFe.chNFe + "-ped-download.xml", c.PastaXMLRetorno + "\\" + objConsChNFe.chNFe + "-download.xml");
                            }
                            catch (Exception E)
                            {
                                // This box appears even when ExibirMensagens is false. Fechar is
                                // then asked to end the application (tfAplicacao).
                                MessageBox.Show("Falha ao tentar conexão com a SEFAZ com a seguinte mensagem: \r\r" + E.Message, "Falha na conexão", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                untRotinas.Units.untRotinas.Fechar(this, TipoFinalizacao.tfAplicacao);
                            }

                            objRetDistDFeInt = (retDistDFeInt)objRetDistDFeInt.GerarObjeto(xmlRetConsultaDFe);
                            // The parsed reply is also saved under the retorno path, so the folder
                            // keeps the server's XML next to the request.
                            xmlRetConsultaDFe.Save(c.PastaXMLRetorno + "\\" + objConsChNFe.chNFe + "-download.xml");

                            // cStat 138 is the case that returns documents. It writes the reply
                            // header as an "A" line:
                            // A|tpAmb|verAplic|cStat|xMotivo|dhResp|ultNSU|maxNSU|, followed by
                            // one "B" line per recognised document.
                            if (System.String.Compare(objRetDistDFeInt.cStat, "138", StringComparison.Ordinal) == 0)
                            {
                                xlinhaResp = "A" + "|" + objRetDistDFeInt.tpAmb + "|" + objRetDistDFeInt.verAplic + "|" +
                               objRetDistDFeInt.cStat + "|" + objRetDistDFeInt.xMotivo + "|" + objRetDistDFeInt.dhResp + "|" +
                               objRetDistDFeInt.ultNSU + "|" + objRetDistDFeInt.maxNSU + "|";
                                // Efetua a gravação da resposta (retorno)
                                arqresp.WriteWideString(xlinhaResp, 0).WriteLn();
                                if (objRetDistDFeInt.loteDistDFeInt.docZip != null)
                                {
                                    // The loop bound repeats the null check and uses length minus
                                    // 1. An empty array gives -1, so the body never runs.
                                    for (lLoop2 = 0; lLoop2 <= (objRetDistDFeInt.loteDistDFeInt.docZip != null ? objRetDistDFeInt.loteDistDFeInt.docZip.Length : 0) - 1; lLoop2++)
                                    {
                                        // The last ten characters of the schema name are cut off
                                        // and the rest is lower-cased. "procNFe_v4.00.xsd" gives
                                        // "procnfe" and "resNFe_v1.01.xsd" gives "resnfe". A
                                        // docZip with any other schema is ignored.
                                        if (System.String.Compare(System.Convert.ToString(SysUtils.LowerCase(System.Convert.ToString(objRetDistDFeInt.loteDistDFeInt.docZip[lLoop2].schema).Substring(1 - 1, System.Convert.ToString(objRetDistDFeInt.loteDistDFeInt.docZip[lLoop2].schema).Length - 10))), "procnfe", StringComparison.Ordinal) == 0)
                                        {
                                            xmlNfeProc = new XmlDocument();
                                            // The element value is passed to UnZip, and its string
                                            // result is loaded as the XML document.
                                            xmlNfeProc.LoadXml(untRotinas.Units.untRotinas.UnZip(objRetDistDFeInt.loteDistDFeInt.docZip[lLoop2].Value));

                                            objNfeProc = new TNfeProc();
                                            objNfeProc = (TNfeProc)objNfeProc.GerarObjeto(xmlNfeProc);
                                            // A full document is saved as <key>.xml in
                                            // PastaDownloads. The key is read from the protocol
                                            // inside the document, not from the batch line.
                                            xmlNfeProc.Save(c.PastaDownloads + "\\" + objNfeProc.protNFe.infProt.chNFe + ".xml");

                                            // The "B" line carries the protocol's own cStat and
                                            // xMotivo for that document.
                                            xlinhaResp = "B" + "|" + objNfeProc.protNFe.infProt.chNFe + "|" + objNfeProc.protNFe.infProt.cStat + "|" + objNfeProc.protNFe.infProt.xMotivo + "|";
                                            arqresp.WriteWideString(xlinhaResp, 0).WriteLn();
                                            TObjectHelper.Free(xmlNfeProc);
                                            objNfeProc.Free();

                                            qnt_NFe = qnt_NFe + 1;
                                        }
                                        else if (System.String.Compare(System.Convert.ToString(SysUtils.LowerCase(System.Convert.ToString(objRetDistDFeInt.loteDistDFeInt.docZip[lLoop2].schema).Substring(1 - 1, System.Convert.ToString(objRetDistDFeInt.loteDistDFeInt.docZip[lLoop2].schema).Length - 10))), "resnfe", StringComparison.Ordinal) == 0)
                                        {
                                            xmlResNFe = new XmlDocument();
                                            xmlResNFe.LoadXml(untRotinas.Units.untRotinas.UnZip(objRetDistDFeInt.loteDistDFeInt.docZip[lLoop2].Value));

                                            objResNFe = new resNFe();
                                            objResNFe = (resNFe)objResNFe.GerarObjeto(xmlResNFe);
                                            // A summary is saved as <key>-resumo.xml, so it never
                                            // overwrites a full document for the same key.
                                            xmlResNFe.Save(c.PastaDownloads + "\\" + objResNFe.chNFe + "-resumo.xml");

                                            // A summary always gets the fixed status 997 and a
                                            // fixed message in the response file, not a status
                                            // from the server.
                                            xlinhaResp = "B" + "|" + objResNFe.chNFe + "|" + "997" + "|" + "Não foi efetuada a manifestação do destinatário para esta NFe. Download não disponível.|";

                                            arqresp.WriteWideString(xlinhaResp, 0).WriteLn();
                                            TObjectHelper.Free(xmlResNFe);
                                            objResNFe.Free();

                                            qnt_resumo = qnt_resumo + 1;
                                        }
                                    }
                                }
                            }
                            else if (System.String.Compare(objRetDistDFeInt.cStat, "109", StringComparison.Ordinal) == 0
                                  || System.String.Compare(objRetDistDFeInt.cStat, "217", StringComparison.Ordinal) == 0)
                            {
                                // Status 109 or 217 writes the same header line, then a "B" line
                                // with the requested key and the server's status, and counts one
                                // error.
                                xlinhaResp = "A" + "|" + objRetDistDFeInt.tpAmb + "|" + objRetDistDFeInt.verAplic + "|" +
                                    objRetDistDFeInt.cStat + "|" + objRetDistDFeInt.xMotivo + "|" + objRetDistDFeInt.dhResp + "|" +
                                    objRetDistDFeInt.ultNSU + "|" + objRetDistDFeInt.maxNSU + "|";
                                // Efetua a gravação da resposta (retorno)
                                arqresp.WriteWideString(xlinhaResp, 0).WriteLn();
                                xlinhaResp = "B" + "|" + objConsChNFe.chNFe + "|" + objRetDistDFeInt.cStat + "|" + objRetDistDFeInt.xMotivo + "|";
                                // Efetua a gravação da resposta (retorno)
                                arqresp.WriteWideString(xlinhaResp, 0).WriteLn();

                                qnt_Erro = qnt_Erro + 1;
                            }

                            // The request, the reply and their XML documents are freed for every
                            // queried key, so each loop pass starts with new objects.
                            objRetDistDFeInt.Free();
                            TObjectHelper.Free(xmlRetConsultaDFe);
                            TObjectHelper.Free(xmlEnviConsultaDFe);

                            objDistDFe.Free();
                            objConsChNFe.Free();
                        }
                        break;
                }
            }

            // The response file is closed only after every batch line has been handled; nothing is
            // flushed per line beyond what WriteLn does.
            Elrevia.Delphi.Units.System.CloseFile(arqresp);

			if (c.ExibirMensagens)
			{ 
            xMsg = "Processo finalizado em " + SysUtils.DateToStr(SysUtils.Now()) + " com " +
                    SysUtils.IntToStr(qnt_NFe) + " NFe(s) e " + SysUtils.IntToStr(qnt_resumo) + " resumo(s) de NFe(s) baixado(s) para a pasta " + c.PastaDownloads + " e " +
                    SysUtils.IntToStr(qnt_Erro) + " erro(s) encontrado(s).";

			// Stay-on-top is dropped while the summary box is shown, so the form does not keep it
			// covered. It is restored afterwards.
			FormStyle = TFormStyle.fsNormal;
            MessageBox.Show(xMsg, "Download de NFe", MessageBoxButtons.OK, MessageBoxIcon.Information);
			FormStyle = TFormStyle.fsStayOnTop;
			}
			c.Free();

			// tfForm closes only this form, while the connection failure above used tfAplicacao.
			untRotinas.Units.untRotinas.Fechar(this, TipoFinalizacao.tfForm);
		}
        #endregion Methods

        /// <summary>
        /// Create - delphi class TfrmNFeDownloadNF
        /// </summary>
        /// <param name="AOwner">TComponent</param>
        public TfrmNFeDownloadNF(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
        }

        /// <summary>
        /// CreateNew - delphi class TfrmNFeDownloadNF
        /// </summary>
        /// <param name="AOwner">TComponent</param>
        [TIdentifier("CreateNew")]
        public TfrmNFeDownloadNF(System.ComponentModel.Component AOwner, [DefaultParameterValue(0)] Int32 Dummy, [DefaultParameterValue(TCustomForm.__n0be0df517a220723ab663310.None)] TCustomForm.__n0be0df517a220723ab663310 CreateMode)
            : base(AOwner, Dummy, CreateMode)
        {
        }
    }
}
