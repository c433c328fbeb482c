/*
 * Generates DANFE PDFs for every day from DataInicialPDF to DataFinalPDF, shown behind two
 * progress gauges for days and for files. Each day's XML folder is PastaXMLRemessa\yyyy\MM\dd.
 * Every *procNfe.xml file in it is parsed into a TNfeProc. If CNPJPDF is blank or equals the
 * recipient's Item, GeraPDF writes the PDF either beside the XML or into a matching yyyy\MM\dd
 * tree under PastaDestPDF. A file that fails to parse or to print shows a message box and is
 * skipped. The loop advances the shared DataInicialPDF itself, so after a run it holds
 * DataFinalPDF plus one day. As in the CC-e form, FormCreate sets executar and FormActivate clears
 * it before calling Executa.
 */
namespace untGeraPDFLote
{
    using Elrevia.Delphi;
    using Elrevia.Vcl;
    using Elrevia.Vcl.Units;
    using System;
    using System.ComponentModel;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using System.Xml;
    using untClasseConfig;
    using untClasseProcNFe;

    [TUnitName("untGeraPDFLote")]
    public class TfrmGeraPDFLote : TForm
    {
        /// <summary>The class reference the start and the dispatcher pass to CreateForm.</summary>
        public sealed class MetaTfrmGeraPDFLote : global::Elrevia.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3
        {
            public static readonly MetaTfrmGeraPDFLote Instance = new MetaTfrmGeraPDFLote();
            public MetaTfrmGeraPDFLote() : base(typeof(TfrmGeraPDFLote).TypeHandle) { }
        }
        public TPanel pnlData;
        public TPanel pnlArquivo;
        public TLabel lblData;
        public TLabel lblArquivo;
        public TGauge GaugeData;
        public TGauge GaugeArquivo;
        public TImage imgLogomarca;
        public TLabel Label2;
        public TLabel lblAguarde;
        public TPanel pnlSair;
        public TLabel Label3;
        public TImage Image2;

        public void FormActivate(object Sender)
        {
            if (untGeraPDFLote.Units.untGeraPDFLote.executar)
            {
                untGeraPDFLote.Units.untGeraPDFLote.executar = false;
                this.Executa();
            }
        }

        public void FormCreate(object Sender)
        {
            untGeraPDFLote.Units.untGeraPDFLote.executar = true;
        }

        public void FormShow(object Sender)
        {
            TConfig config = new TConfig();
            config = (TConfig) config.GerarObjeto();
            if (!config.ExibirTelas)
            {
                // Runs the job during Show when screens are hidden. The executar flag is left as
                // it is here.
                this.Executa();
            }
            config.Free();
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
            this.Close();
        }

        internal void Executa()
        {
            TNfeProc proc;
            int num;
            XmlDocument document;
            int num2;
            TConfig config = new TConfig();
            config = (TConfig) config.GerarObjeto();
            this.GaugeData.MinValue = 0;
            // The day count includes both ends. Dates are day numbers, so 1st to 3rd gives a
            // difference of 2, which rounds to 2, plus 1 makes 3 gauge steps.
            this.GaugeData.MaxValue = ((int) Math.Round((double) (untGeraPDFLote.Units.untGeraPDFLote.DataFinalPDF - untGeraPDFLote.Units.untGeraPDFLote.DataInicialPDF))) + 1;
            this.GaugeData.Progress = 0;
            // Set for each day that has files, before any of those files is printed.
            string pastaDestinoAtual = null;
            // Advances DataInicialPDF in place, so the caller's start date is consumed by the run.
            while (untGeraPDFLote.Units.untGeraPDFLote.DataInicialPDF <= untGeraPDFLote.Units.untGeraPDFLote.DataFinalPDF)
            {
                this.lblData.Caption = "Data: " + SysUtils.FormatFloat("00", untGeraPDFLote.Units.untGeraPDFLote.DataInicialPDF.Day()) + "/" + SysUtils.FormatFloat("00", untGeraPDFLote.Units.untGeraPDFLote.DataInicialPDF.Month()) + "/" + SysUtils.FormatFloat("0000", untGeraPDFLote.Units.untGeraPDFLote.DataInicialPDF.Year());
                this.GaugeData.Progress = this.GaugeData.Progress + 1;
                this.Refresh();
                string path = config.PastaXMLRemessa + @"\" + SysUtils.FormatFloat("0000", untGeraPDFLote.Units.untGeraPDFLote.DataInicialPDF.Year());
                path = path + @"\" + SysUtils.FormatFloat("00", untGeraPDFLote.Units.untGeraPDFLote.DataInicialPDF.Month());
                path = path + @"\" + SysUtils.FormatFloat("00", untGeraPDFLote.Units.untGeraPDFLote.DataInicialPDF.Day());
                string[] filesFiltered = null;
                try
                {
                    // A day with no folder throws DirectoryNotFoundException. The catch below
                    // turns that into skipping the day.
                    filesFiltered = Directory.GetFiles(path, "*procNfe.xml");
                    if ((filesFiltered != null ? filesFiltered.Length : 0) > 0)
                    {
                        // With no destination folder set, the PDFs go into the same day folder as
                        // the XML files.
                        if (string.IsNullOrEmpty(untGeraPDFLote.Units.untGeraPDFLote.PastaDestPDF))
                        {
                            pastaDestinoAtual = path;
                        }
                        else
                        {
                            // Builds the year, month and day levels one at a time, because
                            // CreateDir makes a single directory and needs its parent to exist.
                            pastaDestinoAtual = untGeraPDFLote.Units.untGeraPDFLote.PastaDestPDF + @"\" + SysUtils.FormatFloat("0000", untGeraPDFLote.Units.untGeraPDFLote.DataInicialPDF.Year());
                            if (!SysUtils.DirectoryExists(pastaDestinoAtual))
                            {
                                SysUtils.CreateDir(pastaDestinoAtual);
                            }
                            pastaDestinoAtual = pastaDestinoAtual + @"\" + SysUtils.FormatFloat("00", untGeraPDFLote.Units.untGeraPDFLote.DataInicialPDF.Month());
                            if (!SysUtils.DirectoryExists(pastaDestinoAtual))
                            {
                                SysUtils.CreateDir(pastaDestinoAtual);
                            }
                            pastaDestinoAtual = pastaDestinoAtual + @"\" + SysUtils.FormatFloat("00", untGeraPDFLote.Units.untGeraPDFLote.DataInicialPDF.Day());
                            if (!SysUtils.DirectoryExists(pastaDestinoAtual))
                            {
                                SysUtils.CreateDir(pastaDestinoAtual);
                            }
                        }
                        this.GaugeArquivo.MinValue = 0;
                        this.GaugeArquivo.MaxValue = (filesFiltered != null ? filesFiltered.Length : 0) + 0;
                        this.GaugeArquivo.Progress = 0;
                        num = 0;
                        // A counted loop written as do-while. The bound is count-1, then raised to
                        // count, and the loop stops when num reaches it. With 3 files, num2
                        // becomes 3 and num takes 0, 1 and 2.
                        num2 = ((filesFiltered != null ? filesFiltered.Length : 0) + 0) - 1;
                        if (num2 >= num)
                        {
                            num2++;
                            do
                            {
                                this.lblArquivo.Caption = "Arquivo: " + SysUtils.ExtractFileName(filesFiltered[num]);
                                this.GaugeArquivo.Progress = this.GaugeArquivo.Progress + 1;
                                this.Refresh();
                                document = new XmlDocument();
                                // A load or parse error here is reported and the file is skipped.
                                try
                                {
                                    document.Load(filesFiltered[num]);
                                    proc = new TNfeProc();
                                    proc = (TNfeProc) proc.GerarObjeto(document);
                                }
                                catch (Exception exception)
                                {
                                    MessageBox.Show("Erro ao ler o arquivo " + SysUtils.ExtractFileName(filesFiltered[num]) + " " + "com a seguinte mensagem: " + "\r" + "\r" + exception.Message);
                                    TObjectHelper.Free(document);
                                    // A continue in a do-while jumps straight to the condition.
                                    // The index is raised first, or the same file would be retried
                                    // forever.
                                    num++;
                                    continue;
                                }
                                // A blank or null CNPJPDF lets every note through. Otherwise only
                                // notes whose dest.Item equals CNPJPDF exactly are printed.
                                if (((SysUtils.Trim(untGeraPDFLote.Units.untGeraPDFLote.CNPJPDF) == "") || (untGeraPDFLote.Units.untGeraPDFLote.CNPJPDF == null)) || (untGeraPDFLote.Units.untGeraPDFLote.CNPJPDF == proc.NFe.infNFe.dest.Item))
                                {
                                    try
                                    {
                                        // The trailing backslash makes the destination a folder
                                        // path for GeraPDF.
                                        untRotinas.Units.untRotinas.GeraPDF(filesFiltered[num], pastaDestinoAtual + @"\");
                                    }
                                    catch (Exception exception)
                                    {
                                        MessageBox.Show("Erro ao gerar PDF referente ao arquivo " + SysUtils.ExtractFileName(filesFiltered[num]) + " " + "do dia " + SysUtils.FormatFloat("00", untGeraPDFLote.Units.untGeraPDFLote.DataInicialPDF.Day()) + "/" + SysUtils.FormatFloat("00", untGeraPDFLote.Units.untGeraPDFLote.DataInicialPDF.Month()) + "/" + SysUtils.FormatFloat("0000", untGeraPDFLote.Units.untGeraPDFLote.DataInicialPDF.Year()) + " " + "com a seguinte mensagem: " + "\r" + "\r" + exception.Message);
                                        // After a failed generation, each client dataset of the
                                        // shared DANFE data module is closed before the next file
                                        // is processed.
                                        DMDanfe.Units.DMDanfe.DM.cdsNFe.Close();
                                        DMDanfe.Units.DMDanfe.DM.cdsReboque.Close();
                                        DMDanfe.Units.DMDanfe.DM.cdsVol.Close();
                                        DMDanfe.Units.DMDanfe.DM.cdsLacres.Close();
                                        DMDanfe.Units.DMDanfe.DM.cdsDup.Close();
                                        DMDanfe.Units.DMDanfe.DM.cdsObsCont.Close();
                                        DMDanfe.Units.DMDanfe.DM.cdsObsFisco.Close();
                                        DMDanfe.Units.DMDanfe.DM.cdsProcRef.Close();
                                        DMDanfe.Units.DMDanfe.DM.cdsDet.Close();
                                        DMDanfe.Units.DMDanfe.DM.cdsProdDI.Close();
                                        DMDanfe.Units.DMDanfe.DM.cdsProdDIAdi.Close();
                                        DMDanfe.Units.DMDanfe.DM.cdsProdArma.Close();
                                        DMDanfe.Units.DMDanfe.DM.cdsProdComb.Close();
                                        DMDanfe.Units.DMDanfe.DM.cdsProdMed.Close();
                                        DMDanfe.Units.DMDanfe.DM.cdsProdVeicProd.Close();
                                    }
                                }
                                // Both objects are freed for each file, and the index then moves
                                // to the next one.
                                proc.Free();
                                TObjectHelper.Free(document);
                                num++;
                            }
                            while (num != num2);
                        }
                    }
                }
                catch (DirectoryNotFoundException)
                {
                    filesFiltered = null;
                }
                // One day is added to the date value.
                untGeraPDFLote.Units.untGeraPDFLote.DataInicialPDF += 1.0;
                // Changes the process-wide date separator and short date format on every pass
                // through the loop. Every later date formatting in the program uses them.
                SysUtils.DateSeparator = "-";
                SysUtils.ShortDateFormat = "yyyy-MM-dd";
            }
            // Lets pending paint and input messages run after the loop.
            Forms.Application.ProcessMessages();
        }

        public TfrmGeraPDFLote(Component AOwner) : base(AOwner)
        {
        }
    }
}
