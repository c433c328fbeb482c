/*
 * Generates a PDF for each invoice listed in a text file, finding each invoice's sent XML and
 * batch return file through day folders built from the date on its line. FormCreate sets the
 * shared flag executar. FormShow, when screens are hidden, clears the flag and runs Executa.
 * Otherwise the first FormActivate clears it and runs Executa, so the job starts once. Executa
 * reads the list, finds the protocol matching each key in the return, reuses or builds the
 * processed XML and passes it to GeraPDF. The output folder comes from PastaDestinoPDF,
 * Config.PastaPDF or the XML's own folder, in that order.
 */
using System;
using System.ComponentModel;
using Elrevia.Delphi;
using Elrevia.Vcl;

namespace untGeraPDF
{
    [Elrevia.Delphi.TUnitNameAttribute("untGeraPDF")]
    public class TfrmGeraPDF : Elrevia.Vcl.TForm
    {
        /// <summary>The class reference the start and the dispatcher pass to CreateForm.</summary>
        public sealed class MetaTfrmGeraPDF : global::Elrevia.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3
        {
            public static readonly MetaTfrmGeraPDF Instance = new MetaTfrmGeraPDF();
            public MetaTfrmGeraPDF() : base(typeof(TfrmGeraPDF).TypeHandle) { }
        }
        public Elrevia.Vcl.TImage imgLogomarca;
        public Elrevia.Vcl.TLabel Label2;
        public Elrevia.Vcl.TLabel lblAguarde;
        public Elrevia.Vcl.TPanel pnlSair;
        public Elrevia.Vcl.TLabel Label3;
        public Elrevia.Vcl.TImage Image2;

        public TfrmGeraPDF(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }
        
        /// <summary>
        /// Runs Executa only while the flag is set, and clears it before the call, so later
        /// activations such as refocusing the form do not start the job again.
        /// </summary>
        public void FormActivate(object Sender)
        {
            if (untGeraPDF.Units.untGeraPDF.executar == true)
            {
                untGeraPDF.Units.untGeraPDF.executar = false;
                Executa();
            }
        }
        
        /// <summary>
        /// Sets the one-shot flag that FormActivate checks; FormShow may clear it first when it
        /// runs the job itself.
        /// </summary>
        public void FormCreate(object Sender)
        {
            untGeraPDF.Units.untGeraPDF.executar = true;
        }
        
        public void FormShow(object Sender)
        {
            untClasseConfig.TConfig Config = new untClasseConfig.TConfig();
            Config = (untClasseConfig.TConfig)(Config.GerarObjeto());
            // Não exibe as telas
            if (Config.ExibirTelas == false)
            {
                // The flag is cleared before running here so the activation that follows show does
                // not run the job a second time.
                untGeraPDF.Units.untGeraPDF.executar = false;
                Executa();
            }
            Config.Free();
        }
        
        public void FormMouseEnter(object Sender)
        {
            untRotinas.Units.untRotinas.DesmarcaBotao(this);
        }
        
        public void pnlSairClick(object Sender)
        {
            Close();
        }
        
        public void pnlSairMouseEnter(object Sender)
        {
            untRotinas.Units.untRotinas.MarcaBotao(Sender);
        }
        
        internal void Executa()
        {
            untClasseRetConsReciNFe.TRetConsReciNFe retConsReciNFe;
            int I;
            Boolean achou;
            untClasseProcNFe.TNfeProc nfeProc;
            untClasseConfig.TConfig Config = new untClasseConfig.TConfig();
            Config = (untClasseConfig.TConfig)(Config.GerarObjeto());
            untClasseEnviNFe.TNFe NFe;
            System.Xml.XmlDocument doc, doc1, doc2;
            Elrevia.Delphi.Text ARQXML = default(Elrevia.Delphi.Text);
            // The list file lives in PastaTXTRemessa under the name held in ArquivoPDF; Reset
            // opens it for reading, so a missing file fails here before any PDF is made.
            Elrevia.Delphi.Units.System.AssignFile(ref ARQXML, Config.PastaTXTRemessa + @"\" + untGeraPDF.Units.untGeraPDF.ArquivoPDF);
            Elrevia.Delphi.Units.System.Reset(ARQXML);
            // Repaints the form through the unit's global instance so its labels are drawn before
            // the loop starts.
            untGeraPDF.Units.untGeraPDF.frmGeraPDF.Refresh();
            //
            // Cria o Diretorio, se necessario
            //
            if (System.String.CompareOrdinal(Elrevia.Vcl.Units.SysUtils.Trim(untGeraPDF.Units.untGeraPDF.PastaDestinoPDF), "") != 0)
            {
                if (!Elrevia.Vcl.Units.SysUtils.DirectoryExists(untGeraPDF.Units.untGeraPDF.PastaDestinoPDF))
                {
                    // Creation is tried only when a destination is given and does not exist yet; a
                    // blank destination skips this block entirely.
                    if (!Elrevia.Vcl.Units.SysUtils.CreateDir(untGeraPDF.Units.untGeraPDF.PastaDestinoPDF))
                    {
                        System.Windows.Forms.MessageBox.Show("Não foi possível criar a pasta destino especificada (" + untGeraPDF.Units.untGeraPDF.PastaDestinoPDF + ")." + "\r" +
                                                             "Os arquivos PDF serão criados na mesma pasta onde encontram-se os arquivos XML referentes " +
                                                             "as NFe's solicitadas.", "Erro na criação da pasta", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        // Clearing the destination makes the folder choice below fall back to
                        // Config.PastaPDF or to the processed XML's own folder.
                        untGeraPDF.Units.untGeraPDF.PastaDestinoPDF = "";
                    }
                }
            }
            //
            // Le e varre o arquivo de notas geradas para procurar o retorno
            //
            while (!ARQXML.Eof())
            {
                String Linha;
                // Each line holds fields split by '|': a date whose first 10 characters go to
                // StrToDate, then the invoice key, then the batch number, e.g. 'DATE|KEY|LOTE|'
                // gives NFe_ID 'KEY' and Lote 'LOTE'.
                Linha = ARQXML.ReadWideString();
                ARQXML.ReadLn();
                String NFe_ID, PATH, Lote;
                Elrevia.Delphi.TDateTime DIA;
                DIA = Elrevia.Vcl.Units.SysUtils.StrToDate(Elrevia.Delphi.Units.System.Copy(Elrevia.Delphi.Units.System.Copy(Linha, 1, Elrevia.Delphi.Units.System.Pos("|", Linha) - 1), 1, 10));
                // Each Copy from Pos+1 drops the field just read, so Linha always starts at the
                // next field.
                Linha = Elrevia.Delphi.Units.System.Copy(Linha, Elrevia.Delphi.Units.System.Pos("|", Linha) + 1, Linha == null ? 0 : Linha.Length);
                NFe_ID = Elrevia.Vcl.Units.SysUtils.Trim(Elrevia.Delphi.Units.System.Copy(Linha, 1, Elrevia.Delphi.Units.System.Pos("|", Linha) - 1));
                Linha = Elrevia.Delphi.Units.System.Copy(Linha, Elrevia.Delphi.Units.System.Pos("|", Linha) + 1, Linha == null ? 0 : Linha.Length);
                Lote = Elrevia.Vcl.Units.SysUtils.Trim(Elrevia.Delphi.Units.System.Copy(Linha, 1, Elrevia.Delphi.Units.System.Pos("|", Linha) - 1));
                // Sent XML files are stored by day; FormatFloat with '00' pads month and day to
                // two digits, so 5 March 2024 gives PastaXMLRemessa\2024\03\05.
                PATH = Config.PastaXMLRemessa + @"\" +
                       Elrevia.Vcl.Units.SysUtils.FormatFloat("00", DIA.Year()) + @"\" +
                       Elrevia.Vcl.Units.SysUtils.FormatFloat("00", DIA.Month()) + @"\" +
                       Elrevia.Vcl.Units.SysUtils.FormatFloat("00", DIA.Day());
                doc = new System.Xml.XmlDocument();
                // The sent file is named after the key, KEY-nfe.xml; a failed load here is not
                // caught inside Executa.
                doc.Load(PATH + @"\" + NFe_ID + "-nfe.xml");
                NFe = new untClasseEnviNFe.TNFe();
                NFe = (untClasseEnviNFe.TNFe)(NFe.GerarObjeto(doc));
                doc1 = new System.Xml.XmlDocument();
                achou = false;
                // The return file can sit in a later day folder than the invoice, so the search
                // starts on the invoice day and moves one day forward after each failed load until
                // the date passes Now.
                while (achou == false)
                {
                    try
                    {
                        doc1.Load(Config.PastaXMLRetorno + @"\" +
                            Elrevia.Vcl.Units.SysUtils.FormatFloat("00", DIA.Year()) + @"\" +
                            Elrevia.Vcl.Units.SysUtils.FormatFloat("00", DIA.Month()) + @"\" +
                            Elrevia.Vcl.Units.SysUtils.FormatFloat("00", DIA.Day()) + @"\" +
                            Lote + @"-pro-rec.xml");
                        achou = true;
                    }
                    catch (System.Exception)
                    {
                        DIA = DIA + 1;
                        if (DIA > Elrevia.Vcl.Units.SysUtils.Now())
                        {
                            // The form leaves stay-on-top while the message box is open and
                            // returns to it afterwards; setting achou then ends the search with
                            // doc1 still empty.
                            FormStyle = Elrevia.Vcl.TFormStyle.fsNormal;
                            System.Windows.Forms.MessageBox.Show("O arquivo de retorno " + Elrevia.Delphi.Units.System.Copy(Linha, 1, Elrevia.Delphi.Units.System.Pos("|", Linha) - 1) + "-pro-rec.xml" + ", referente a" + "\r" +
                                                                 "NFe " + NFe_ID + ", não foi encontrado." + "\r" +
                                                                 "A pesquisa foi feita nos arquivos a partir do dia de emissão da nota até a data de hoje", "Arquivo de retorno não encontrado", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            FormStyle = Elrevia.Vcl.TFormStyle.fsStayOnTop;
                            achou = true;
                        }
                    }
                }
                // A return file that was not found leaves the line without a PDF.
                if (doc1.DocumentElement == null)
                {
                    continue;
                }
                retConsReciNFe = new untClasseRetConsReciNFe.TRetConsReciNFe();
                retConsReciNFe = (untClasseRetConsReciNFe.TRetConsReciNFe)(retConsReciNFe.GerarObjeto(doc1));
                // Only protocols whose chNFe equals the key from the line are used; a return with
                // no protNFe entries gives an upper bound of -1 and no PDF.
                for (I = 0; I <= (retConsReciNFe.protNFe == null ? 0 : retConsReciNFe.protNFe.Length) - 1; I++)
                {
                    if (System.String.CompareOrdinal(retConsReciNFe.protNFe[I].infProt.chNFe, NFe_ID) == 0)
                    {
                        nfeProc = new untClasseProcNFe.TNfeProc();
                        String STR;
                        // The processed file is placed next to the sent XML and named from
                        // protocol number and return version, e.g. nProt 123 and versao 4.00 give
                        // 123_v4.00-procNfe.xml.
                        STR = PATH +
                            @"\" + retConsReciNFe.protNFe[I].infProt.nProt + "_v" + retConsReciNFe.versao + "-procNfe.xml";
                        // An existing processed file is reused as it is; only a missing one is
                        // built in the else branch.
                        if (Elrevia.Vcl.Units.SysUtils.FileExists(STR))
                        {
                            // Output folder priority: PastaDestinoPDF if not blank, else
                            // Config.PastaPDF if not blank, else the folder of the processed XML.
                            if (System.String.CompareOrdinal(Elrevia.Vcl.Units.SysUtils.Trim(untGeraPDF.Units.untGeraPDF.PastaDestinoPDF), "") == 0)
                            {
                                if (System.String.CompareOrdinal(Elrevia.Vcl.Units.SysUtils.Trim(Config.PastaPDF), "") == 0)
                                {
                                    untRotinas.Units.untRotinas.GeraPDF(STR,
                                        Elrevia.Vcl.Units.SysUtils.ExtractFilePath(STR));
                                }
                                else
                                {
                                    untRotinas.Units.untRotinas.GeraPDF(STR, Config.PastaPDF + @"\");
                                }
                            }
                            else
                            {
                                untRotinas.Units.untRotinas.GeraPDF(STR, untGeraPDF.Units.untGeraPDF.PastaDestinoPDF + @"\");
                            }
                        }
                        else
                        {
                            // The NFe is parsed again from the sent document to fill the processed
                            // wrapper.
                            nfeProc.NFe = (untClasseEnviNFe.TNFe)(NFe.GerarObjeto(doc));
                            // The version is sliced from the schema name as four characters
                            // starting at Length-7, e.g. 'x_v4.00.xsd' (length 11) gives Copy from
                            // 4 and yields '4.00'.
                            nfeProc.versao = Elrevia.Delphi.Units.System.Copy(nfeProc.XMLSchema, (nfeProc.XMLSchema == null ? 0 : nfeProc.XMLSchema.Length) - 7, 4);
                            nfeProc.protNFe = retConsReciNFe.protNFe[I];
                            doc2 = new System.Xml.XmlDocument();
                            doc2 = nfeProc.GeraXML(STR);
                            // The signature from the sent XML is copied into the first NFe element
                            // of the new document; ImportNode is needed because a node of one
                            // XmlDocument cannot be appended to another.
                            if ((doc.DocumentElement.GetElementsByTagName("Signature").Item(0) != null))
                            {
                                doc2.DocumentElement.GetElementsByTagName("NFe").Item(0).AppendChild(doc2.ImportNode(doc.DocumentElement.GetElementsByTagName("Signature").Item(0), true));
                            }
                            // Writes the signed document to STR as UTF-8; Close flushes and
                            // releases the file before GeraPDF reads it.
                            System.Xml.XmlTextWriter XMLDoc = new System.Xml.XmlTextWriter(STR, new System.Text.UTF8Encoding());
                            doc2.WriteTo(XMLDoc);
                            XMLDoc.Close();
                            if (System.String.CompareOrdinal(Elrevia.Vcl.Units.SysUtils.Trim(untGeraPDF.Units.untGeraPDF.PastaDestinoPDF), "") == 0)
                            {
                                if (System.String.CompareOrdinal(Elrevia.Vcl.Units.SysUtils.Trim(Config.PastaPDF), "") == 0)
                                {
                                    untRotinas.Units.untRotinas.GeraPDF(STR,
                                        Elrevia.Vcl.Units.SysUtils.ExtractFilePath(STR));
                                }
                                else
                                {
                                    untRotinas.Units.untRotinas.GeraPDF(STR, Config.PastaPDF + @"\");
                                }
                            }
                            else
                            {
                                untRotinas.Units.untRotinas.GeraPDF(STR, untGeraPDF.Units.untGeraPDF.PastaDestinoPDF + @"\");
                            }
                        }
                        nfeProc.Free();
                    }
                }
            }
            Config.Free();
            Elrevia.Delphi.Units.System.CloseFile(ARQXML);
        }
    }
}
