/*
 * Checks the status of every processed invoice XML in PastaOrigVal with the SEFAZ status query and
 * writes a grouped text report. Executa reads each *.xml file and parses it as a processed
 * invoice. It calls ConsultaNFe with the key, environment and emission type, then files the report
 * line as valid, cancelled or error by status code. Files that fail anywhere in that step go to a
 * fourth list. ConsultaNFe writes a request to dados.xml, gets the answer via retorno.xml in the
 * same folder and deletes both. The report result.txt is opened at the end.
 */
using System;
using System.ComponentModel;
using Elrevia.Delphi;
using Elrevia.Vcl;

namespace untVerificaValidade
{
    [Elrevia.Delphi.TUnitNameAttribute("untVerificaValidade")]
    public class TfrmVerificaValidade : Elrevia.Vcl.TForm
    {
        /// <summary>The class reference the start and the dispatcher pass to CreateForm.</summary>
        public sealed class MetaTfrmVerificaValidade : global::Elrevia.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3
        {
            public static readonly MetaTfrmVerificaValidade Instance = new MetaTfrmVerificaValidade();
            public MetaTfrmVerificaValidade() : base(typeof(TfrmVerificaValidade).TypeHandle) { }
        }
        public Elrevia.Vcl.TGauge Gauge1;
        public Elrevia.Vcl.TImage imgLogomarca;
        public Elrevia.Vcl.TLabel Label1;
        public Elrevia.Vcl.TLabel lblAguarde;
        public Elrevia.Vcl.TPanel pnlSair;
        public Elrevia.Vcl.TLabel Label3;
        public Elrevia.Vcl.TImage Image2;
        public Elrevia.Vcl.TPanel pnlProcessando;

        public TfrmVerificaValidade(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }
        
        /// <summary>
        /// Unlike FormShow, this has no condition: each activation calls Executa.
        /// </summary>
        public void FormActivate(object Sender)
        {
            Executa();
        }
        
        public void FormShow(object Sender)
        {
            untClasseConfig.TConfig Config = new untClasseConfig.TConfig();
            Config = (untClasseConfig.TConfig)(Config.GerarObjeto());
            // Não exibe as telas
            if (Config.ExibirTelas == false)
            {
                // When ExibirTelas is false, Executa is called from here without waiting for
                // activation.
                Executa();
            }
            Config.Free();
        }
        
        public void FormMouseEnter(object Sender)
        {
            untRotinas.Units.untRotinas.DesmarcaBotao(this);
        }
        
        public void pnlSairMouseEnter(object Sender)
        {
            untRotinas.Units.untRotinas.MarcaBotao(Sender);
        }
        
        public void pnlSairClick(object Sender)
        {
            Close();
        }
        
        /// <summary>
        /// Returns the status as 'cStat-xMotivo'; Executa sorts notes by the first three characters
        /// of this string.
        /// </summary>
        internal String ConsultaNFe(String ChaveNFe, String Ambiente, String TipoEmissao)
        {
            untClasseConsSitNFe.TConsSitNFe ConsSitNFe;
            untClasseRetConsSitNFe.TRetConsSitNFe RetConsSitNFe;
            System.Xml.XmlDocument XML;
            System.Xml.XmlDocument XMLRetorno = null;
            String Retorno;
            untRotinas.TURLWebServices URL;
            // The web service address object is built from the first two characters of the key
            // together with environment and emission type.
            URL = new untRotinas.TURLWebServices(
                Elrevia.Delphi.Units.System.Copy(ChaveNFe, 1, 2),
                Ambiente,
                TipoEmissao
                );
            // The model, characters 21 and 22 of the key, is stored in the shared ModeloNota,
            // which is then passed to Connect; each call overwrites it.
            untClasseConfig.Units.untClasseConfig.ModeloNota = Elrevia.Delphi.Units.System.Copy(ChaveNFe, 21, 2);
            ConsSitNFe = new untClasseConsSitNFe.TConsSitNFe();
            RetConsSitNFe = new untClasseRetConsSitNFe.TRetConsSitNFe();
            // Same schema-name slice as used for processed files: four characters starting at
            // Length-7, e.g. '4.00' from a name ending 'v4.00.xsd'.
            ConsSitNFe.versao = Elrevia.Delphi.Units.System.Copy(ConsSitNFe.XMLSchema, (ConsSitNFe.XMLSchema == null ? 0 : ConsSitNFe.XMLSchema.Length) - 7, 4);
            ConsSitNFe.tpAmb = Ambiente;
            ConsSitNFe.xServ = "CONSULTAR";
            ConsSitNFe.chNFe = ChaveNFe;
            XML = new System.Xml.XmlDocument();
            // The request is written as dados.xml inside PastaOrigVal, the folder Executa scans;
            // Executa took its file list beforehand, so these temporary files are not checked in
            // this run.
            XML = ConsSitNFe.GeraXML(untVerificaValidade.Units.untVerificaValidade.PastaOrigVal + @"\dados.xml");
            try
            {
                // Connect receives the model, the service name and the request and response paths,
                // and its result is parsed below.
                XMLRetorno = untConnect.Units.untConnect.Connect(untClasseConfig.Units.untClasseConfig.ModeloNota, "nfeconsulta",
                    untVerificaValidade.Units.untVerificaValidade.PastaOrigVal + @"\dados.xml",
                    untVerificaValidade.Units.untVerificaValidade.PastaOrigVal + @"\retorno.xml"
                    );
            }
            catch (System.Exception E)
            {
                // A connection failure shows the error text and calls Fechar with tfAplicacao.
                System.Windows.Forms.MessageBox.Show("Falha ao tentar conexão com a SEFAZ com a seguinte mensagem: \r\r" + E.Message, "Falha na conexão", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                untRotinas.Units.untRotinas.Fechar(this, untConsts.TipoFinalizacao.tfAplicacao);
            }
            RetConsSitNFe = (untClasseRetConsSitNFe.TRetConsSitNFe)(RetConsSitNFe.GerarObjeto(XMLRetorno));
            Retorno = RetConsSitNFe.cStat + "-" + RetConsSitNFe.xMotivo;
            // Both temporary files are removed so they do not remain among the XML files in the
            // scanned folder.
            Elrevia.Vcl.Units.SysUtils.DeleteFile(untVerificaValidade.Units.untVerificaValidade.PastaOrigVal + @"\dados.xml");
            Elrevia.Vcl.Units.SysUtils.DeleteFile(untVerificaValidade.Units.untVerificaValidade.PastaOrigVal + @"\retorno.xml");
            URL.Free();
            RetConsSitNFe.Free();
            Elrevia.Delphi.TObjectHelper.Free(XMLRetorno);
            Elrevia.Delphi.TObjectHelper.Free(XML);
            ConsSitNFe.Free();
            return Retorno;
        }

        internal void Executa()
        {
            int I;
            untClasseProcNFe.TNfeProc nfeProc;
            Elrevia.Vcl.TStringList F_ARQRET;
            Elrevia.Vcl.TStringList F_ARQERRO;
            Elrevia.Vcl.TStringList F_ARQCANC;
            Elrevia.Vcl.TStringList F_ARQCORR;
            String STransp;
            untClasseConfig.TConfig Config = new untClasseConfig.TConfig();
            Config = (untClasseConfig.TConfig)(Config.GerarObjeto());
            System.Xml.XmlDocument doc;
            String[] ArquivosXML;
            String NConXML = null;
            Elrevia.Delphi.Text ARQXML = default(Elrevia.Delphi.Text);
            Elrevia.Delphi.Text ARQNota = default(Elrevia.Delphi.Text);
            // Rewrite truncates any earlier result.txt, so the report always holds only this run.
            Elrevia.Delphi.Units.System.AssignFile(ref ARQXML, untVerificaValidade.Units.untVerificaValidade.PastaOrigVal + @"\result.txt");
            Elrevia.Delphi.Units.System.Rewrite(ARQXML);
            ARQXML.WriteWideString("Resultado da Consulta de NFe's Recebidas", 0).WriteLn();
            ARQXML.WriteWideString("", 0).WriteLn();
            ARQXML.WriteWideString("Chave NFE                                      Nr. Nota   Ambiente        Estado da NFe                  Emitente", 0).WriteLn();
            try
            {
                // An unreadable folder leaves ArquivosXML null: the gauge maximum becomes 0, no
                // file is processed, and a report with only the header is still written and
                // opened.
                ArquivosXML = System.IO.Directory.GetFiles(untVerificaValidade.Units.untVerificaValidade.PastaOrigVal, "*.xml");
            }
            catch (System.Exception)
            {
                ArquivosXML = null;
            }
            Gauge1.MinValue = 0;
            Gauge1.MaxValue = ArquivosXML == null ? 0 : ArquivosXML.Length;
            Gauge1.Progress = 0;
            F_ARQRET = new Elrevia.Vcl.TStringList();
            F_ARQERRO = new Elrevia.Vcl.TStringList();
            F_ARQCANC = new Elrevia.Vcl.TStringList();
            F_ARQCORR = new Elrevia.Vcl.TStringList();
            F_ARQRET.Clear();
            F_ARQERRO.Clear();
            F_ARQCANC.Clear();
            F_ARQCORR.Clear();
            String Result;
            if ((ArquivosXML == null ? 0 : ArquivosXML.Length) > 0)
            {
                for (I = 0; I <= (ArquivosXML == null ? 0 : ArquivosXML.Length) - 1; I++)
                {
                    pnlProcessando.Caption = "Processando arquivo " + ArquivosXML[I];
                    Gauge1.Progress = Gauge1.Progress + 1;
                    Refresh();
                    // NConXML is reset per file; each line passes through
                    // VerificaCaracteresSemTrim and is appended without a line break, so the whole
                    // file becomes one string for LoadXml.
                    NConXML = "";
                    Elrevia.Delphi.Units.System.AssignFile(ref ARQNota, ArquivosXML[I]);
                    Elrevia.Delphi.Units.System.Reset(ARQNota);
                    while (!ARQNota.Eof())
                    {
                        String L;
                        L = ARQNota.ReadWideString();
                        ARQNota.ReadLn();
                        NConXML = NConXML + untRotinas.Units.untRotinas.VerificaCaracteresSemTrim(L);
                    }
                    Elrevia.Delphi.Units.System.CloseFile(ARQNota);

                    doc = new System.Xml.XmlDocument();
                    nfeProc = new untClasseProcNFe.TNfeProc();
                    try
                    {
                        // Any exception from here on, such as text that is not XML, a different
                        // root, missing fields or a non-numeric nNF, puts the file in F_ARQCORR
                        // and the loop goes on.
                        doc.LoadXml(NConXML);
                        nfeProc = (untClasseProcNFe.TNfeProc)(nfeProc.GerarObjeto(doc));
                        String Chave,UF;
                        // The key drops the first three characters of the Id attribute and keeps
                        // the rest.
                        Chave = Elrevia.Delphi.Units.System.Copy(nfeProc.NFe.infNFe.Id, 4, nfeProc.NFe.infNFe.Id == null ? 0 : nfeProc.NFe.infNFe.Id.Length);
                        try
                        {
                            // A failure inside the query becomes the status '999-Erro de conexão',
                            // which lands in the error list.
                            UF = ConsultaNFe(Chave, nfeProc.NFe.infNFe.ide.tpAmb, nfeProc.NFe.infNFe.ide.tpEmis);
                        }
                        catch (System.Exception)
                        {
                            UF = "999-Erro de conexão";
                        }
                        if (System.String.CompareOrdinal(nfeProc.NFe.infNFe.ide.tpAmb, "1") == 0)
                        {
                            // 'Produção' is padded with three spaces to 11 characters, the length
                            // of 'Homologação', so the columns line up; any tpAmb other than '1'
                            // is labelled homologation.
                            STransp = nfeProc.NFe.infNFe.ide.tpAmb + "-" + "Produção   ";
                        }
                        else
                        {
                            STransp = nfeProc.NFe.infNFe.ide.tpAmb + "-" + "Homologação";
                        }
                        // nNF is zero-padded to eight digits, e.g. '123' gives '00000123'; a
                        // non-numeric value throws and sends the file to F_ARQCORR.
                        Result = Chave + " - " + Elrevia.Vcl.Units.SysUtils.FormatFloat("00000000", Elrevia.Vcl.Units.SysUtils.StrToInt(nfeProc.NFe.infNFe.ide.nNF)) +
                            " - " + STransp + " - " + UF + " - " + nfeProc.NFe.infNFe.emit.xNome;
                        // Status prefix '100' goes to the valid list, '101' to cancelled, and
                        // anything else, including '999', to errors.
                        if (System.String.CompareOrdinal(Elrevia.Delphi.Units.System.Copy(UF, 1, 3),
                                                         "100") == 0)
                        {
                            F_ARQRET.Add(Result);
                        }
                        else if (System.String.CompareOrdinal(Elrevia.Delphi.Units.System.Copy(UF, 1, 3),
                                                              "101") == 0)
                        {
                            F_ARQCANC.Add(Result);
                        }
                        else
                        {
                            F_ARQERRO.Add(Result);
                        }
                    }
                    catch (System.Exception)
                    {
                        F_ARQCORR.Add(ArquivosXML[I]);
                    }
                }
            }
            // Each section is written only when its list has entries and ends with a total count.
            if (F_ARQRET.Count > 0)
            {
                ARQXML.WriteWideString("", 0).WriteLn();
                ARQXML.WriteWideString("NOTAS VALIDAS", 0).WriteLn();
                ARQXML.WriteWideString("", 0).WriteLn();
                for (I = 0; I <= F_ARQRET.Count - 1; I++)
                {
                    ARQXML.WriteWideString(F_ARQRET.get_Strings(I), 0).WriteLn();
                }
                ARQXML.WriteWideString("", 0).WriteLn();
                ARQXML.WriteWideString(
                    "Total de notas autorizadas: " + Elrevia.Vcl.Units.SysUtils.IntToStr(F_ARQRET.Count), 0).WriteLn();
            }
            if (F_ARQCANC.Count > 0)
            {
                ARQXML.WriteWideString("", 0).WriteLn();
                ARQXML.WriteWideString("NOTAS CANCELADAS", 0).WriteLn();
                ARQXML.WriteWideString("", 0).WriteLn();
                for (I = 0; I <= F_ARQCANC.Count - 1; I++)
                {
                    ARQXML.WriteWideString(F_ARQCANC.get_Strings(I), 0).WriteLn();
                }
                ARQXML.WriteWideString("", 0).WriteLn();
                ARQXML.WriteWideString(
                    "Total de notas canceladas.: " + Elrevia.Vcl.Units.SysUtils.IntToStr(F_ARQCANC.Count), 0).WriteLn();
            }
            if (F_ARQERRO.Count > 0)
            {
                ARQXML.WriteWideString("", 0).WriteLn();
                ARQXML.WriteWideString("NOTAS COM ERROS", 0).WriteLn();
                ARQXML.WriteWideString("", 0).WriteLn();
                for (I = 0; I <= F_ARQERRO.Count - 1; I++)
                {
                    ARQXML.WriteWideString(F_ARQERRO.get_Strings(I), 0).WriteLn();
                }
                ARQXML.WriteWideString("", 0).WriteLn();
                ARQXML.WriteWideString(
                    "Total de notas com erros..: " + Elrevia.Vcl.Units.SysUtils.IntToStr(F_ARQERRO.Count), 0).WriteLn();
            }
            // Files that could not be read as processed invoices are listed by file name only,
            // without the folder.
            if (F_ARQCORR.Count > 0)
            {
                ARQXML.WriteWideString("", 0).WriteLn();
                ARQXML.WriteWideString("Outros " + Elrevia.Vcl.Units.SysUtils.IntToStr(F_ARQCORR.Count) + " arquivos não foram consultados por não serem de NFe Processadas:", 0).WriteLn();
                ARQXML.WriteWideString("", 0).WriteLn();
                for (I = 0; I <= F_ARQCORR.Count - 1; I++)
                {
                    ARQXML.WriteWideString(Elrevia.Vcl.Units.SysUtils.ExtractFileName(F_ARQCORR.get_Strings(I)), 0).WriteLn();
                }
            }
            // The report is closed before Process.Start so its content is fully written when the
            // associated program opens it.
            Elrevia.Delphi.Units.System.CloseFile(ARQXML);
            // Mostra o relatorio.
            System.Diagnostics.Process.Start(untVerificaValidade.Units.untVerificaValidade.PastaOrigVal + @"\result.txt");
            F_ARQRET.Free();
            F_ARQCANC.Free();
            F_ARQERRO.Free();
            F_ARQCORR.Free();
            Elrevia.Delphi.TObjectHelper.Free(NConXML);
            // Ends by calling Fechar with tfForm, unlike the tfAplicacao used after a connection
            // failure.
            untRotinas.Units.untRotinas.Fechar(this, untConsts.TipoFinalizacao.tfForm);
        }
    }
}
