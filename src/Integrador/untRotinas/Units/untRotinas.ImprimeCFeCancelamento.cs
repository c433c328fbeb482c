/*
 * Prints cancellation receipts for a list of CFe cancellation XML files through a Rave report. For
 * each entry it reads the file path before the first '|', parses the cancellation XML and looks up
 * the cancelled sale by its key. It then fills one record in the shared DM2.cdsCFe dataset,
 * including two QR code images: one for the cancellation and one for the sale. After the loop the
 * same dataset feeds the report project in DM2.RvProject1, whose page is chosen from the
 * configured model and adjusted for logo, header alignment and consumer band. Copies, destination
 * (PDF file, printer or preview) and printer are then set on DM2.RvSystem1 before the report runs
 * and the dataset is closed; a failed sale lookup stops the method before any of this.
 */
using System;

using Elrevia.Delphi;
using Elrevia.Vcl;


using Elrevia.Delphi.Units;
using untClasseSATCancelamento;
using Elrevia.Vcl.Units;
using System.Xml;
using Taldara.Rave;
using System.Windows.Forms;
using untClasseSATCFe;
using Quricol.Barcode;
using untVars.Units;
using DMCFe.Units;
using untClasseConfig;
using Taldara.Rave.Units;

namespace untRotinas.Units
{
	public sealed partial class untRotinas
	{

        /// <summary>
        /// Each list entry must hold a file path before a '|'; the text after it is not read here.
        /// NumeroCopias is used when not blank, otherwise the configured count. Impressora may be
        /// blank, a single letter (B to E) picking a configured alternate printer, or a printer
        /// name. Visualizar "V" (any case) forces preview when PDF mode is off.
        /// </summary>
        public static void ImprimeCFeCancelamento(TStringList ListaCFeCancelamento, String NumeroCopias, String Impressora, String Visualizar)
        {
            // Name of the report inside the Rave project, chosen from the configured model after
            // the loop; it is used both to find the page and to run the report.
            System.String Nome = String.Empty;
            untClasseConfig.TConfig Config = new untClasseConfig.TConfig();
            cancCFeCFeCanc XML;
            TCFe CFeConsulta;
            XmlDocument Doc;
            TBitmap gBMP;
            TRaveBitmap RaveImage;
            TRaveDataText RaveRuti, rtIdCliente;
            TRaveDataMemo RaveDataMemo;
            TRavePage RavePage;
            TRaveBand RaveBand;
            System.Int32 I;

            // The loaded configuration supplies the model, logo, alignment, copies, printers and
            // message flag used below, and is freed on both exits: the early return and the normal
            // end.
            Config = (TConfig)Config.GerarObjeto();

            // These global separators are set before any conversion in the loop, so
            // ConverteStrToFloat and FormatFloat read and write amounts with '.' as the decimal
            // mark. They are not restored afterwards.
            SysUtils.ThousandSeparator = ",";
            SysUtils.DecimalSeparator = ".";

            // The dataset is created empty once, and each list entry then adds exactly one record
            // to it, which becomes one receipt in the report.
            DMCFe.Units.DMCFe.DM2.cdsCFe.CreateDataSet();

			for (I = 0; I <= (ListaCFeCancelamento.Count - 1); I++)
            {
                Doc = new XmlDocument();

                // Only the text before the first '|' is the XML path; an entry without '|' makes
                // IndexOf return -1 and Substring throw.
                Doc.Load(ListaCFeCancelamento[I].Substring(0, ListaCFeCancelamento[I].IndexOf('|')));
                XML = new cancCFeCFeCanc();
                XML = (cancCFeCFeCanc)XML.GerarObjeto(Doc);

                // The record is opened for insert before the lookup, so on the failure path below
                // it is still pending when the dataset is closed.
                DMCFe.Units.DMCFe.DM2.cdsCFe.Insert();

                // The sale being cancelled is found from the cancellation's chCanc key; its
                // ide.assinaturaQRCODE is needed later for the cancellation QR code.
                CFeConsulta = BuscaCFe(XML.infCFe.chCanc);
                if (CFeConsulta == null)
                {
                    // A missing sale ends the whole run, not just this entry: records already
                    // posted for earlier entries are never printed, and the dataset is closed with
                    // the current insert pending.
                    Dialogs.ShowMessage("CFe cancelada não encontrada nos últimos 5 anos."
                        + "\r" + "\r" + "ID=" + XML.infCFe.chCanc);
                    DMCFe.Units.DMCFe.DM2.cdsCFe.Close();
                    XML.Free();
                    TObjectHelper.Free(Doc);
                    Config.Free();
                    return;
                }
                else
                {
                    // The first three characters of the key are dropped, and the grouping below
                    // then needs at least 44 characters left, or Substring throws.
                    DMCFe.Units.DMCFe.DM2.cdsCFe.FieldByName("canc_chCanc").Text = XML.infCFe.chCanc.Substring(3);
                    // The 44-character key is shown as eleven groups of four joined by dots, for
                    // example "1234" + "5678" + … becomes "1234.5678.…", 54 characters in all.
                    DMCFe.Units.DMCFe.DM2.cdsCFe.FieldByName("canc_chCancFormatado").Text =
                        DMCFe.Units.DMCFe.DM2.cdsCFe.FieldByName("canc_chCanc").Text.Substring(0, 4) + "."
                        + DMCFe.Units.DMCFe.DM2.cdsCFe.FieldByName("canc_chCanc").Text.Substring(4, 4) + "."
                        + DMCFe.Units.DMCFe.DM2.cdsCFe.FieldByName("canc_chCanc").Text.Substring(8, 4) + "."
                        + DMCFe.Units.DMCFe.DM2.cdsCFe.FieldByName("canc_chCanc").Text.Substring(12, 4) + "."
                        + DMCFe.Units.DMCFe.DM2.cdsCFe.FieldByName("canc_chCanc").Text.Substring(16, 4) + "."
                        + DMCFe.Units.DMCFe.DM2.cdsCFe.FieldByName("canc_chCanc").Text.Substring(20, 4) + "."
                        + DMCFe.Units.DMCFe.DM2.cdsCFe.FieldByName("canc_chCanc").Text.Substring(24, 4) + "."
                        + DMCFe.Units.DMCFe.DM2.cdsCFe.FieldByName("canc_chCanc").Text.Substring(28, 4) + "."
                        + DMCFe.Units.DMCFe.DM2.cdsCFe.FieldByName("canc_chCanc").Text.Substring(32, 4) + "."
                        + DMCFe.Units.DMCFe.DM2.cdsCFe.FieldByName("canc_chCanc").Text.Substring(36, 4) + "."
                        + DMCFe.Units.DMCFe.DM2.cdsCFe.FieldByName("canc_chCanc").Text.Substring(40, 4);
                    // dEmi arrives as yyyyMMdd and is rewritten as yyyy-MM-dd before StrToDate;
                    // the text must have at least 8 characters.
                    DMCFe.Units.DMCFe.DM2.cdsCFe.FieldByName("canc_dEmi").AsDateTime = SysUtils.StrToDate(
                        XML.infCFe.dEmi.Substring(0, 4) + '-'
                        + XML.infCFe.dEmi.Substring(4, 2) + '-'
                        + XML.infCFe.dEmi.Substring(6, 2));
                    // hEmi arrives as HHmmss, for example "143005", which becomes "14:30:05"
                    // before StrToTime.
                    DMCFe.Units.DMCFe.DM2.cdsCFe.FieldByName("canc_hEmi").AsDateTime = SysUtils.StrToTime(
                        XML.infCFe.hEmi.Substring(0, 2) + ':'
                        + XML.infCFe.hEmi.Substring(2, 2) + ':'
                        + XML.infCFe.hEmi.Substring(4, 2));
                    // The sale key gets the same treatment as chCanc: three leading characters
                    // dropped, then eleven dotted groups of four.
                    DMCFe.Units.DMCFe.DM2.cdsCFe.FieldByName("Id").Text = XML.infCFe.Id.Substring(3);
                    DMCFe.Units.DMCFe.DM2.cdsCFe.FieldByName("IdFormatado").Text =
                        DMCFe.Units.DMCFe.DM2.cdsCFe.FieldByName("Id").Text.Substring(0, 4) + "."
                        + DMCFe.Units.DMCFe.DM2.cdsCFe.FieldByName("Id").Text.Substring(4, 4) + "."
                        + DMCFe.Units.DMCFe.DM2.cdsCFe.FieldByName("Id").Text.Substring(8, 4) + "."
                        + DMCFe.Units.DMCFe.DM2.cdsCFe.FieldByName("Id").Text.Substring(12, 4) + "."
                        + DMCFe.Units.DMCFe.DM2.cdsCFe.FieldByName("Id").Text.Substring(16, 4) + "."
                        + DMCFe.Units.DMCFe.DM2.cdsCFe.FieldByName("Id").Text.Substring(20, 4) + "."
                        + DMCFe.Units.DMCFe.DM2.cdsCFe.FieldByName("Id").Text.Substring(24, 4) + "."
                        + DMCFe.Units.DMCFe.DM2.cdsCFe.FieldByName("Id").Text.Substring(28, 4) + "."
                        + DMCFe.Units.DMCFe.DM2.cdsCFe.FieldByName("Id").Text.Substring(32, 4) + "."
                        + DMCFe.Units.DMCFe.DM2.cdsCFe.FieldByName("Id").Text.Substring(36, 4) + "."
                        + DMCFe.Units.DMCFe.DM2.cdsCFe.FieldByName("Id").Text.Substring(40, 4);

                    // The ide fields are filled only when ide is present; otherwise ide_dEmi and
                    // ide_hEmi stay unset in this record.
                    if (XML.infCFe.ide != null)
                    {
                        DMCFe.Units.DMCFe.DM2.cdsCFe.FieldByName("ide_cUF").Text = XML.infCFe.ide.cUF;
                        DMCFe.Units.DMCFe.DM2.cdsCFe.FieldByName("ide_nserieSAT").Text = XML.infCFe.ide.nserieSAT;
                        DMCFe.Units.DMCFe.DM2.cdsCFe.FieldByName("ide_nCFe").Text = XML.infCFe.ide.nCFe;
                        // Same yyyyMMdd to yyyy-MM-dd rewrite as the cancellation date above,
                        // applied to the sale's own emission date.
                        DMCFe.Units.DMCFe.DM2.cdsCFe.FieldByName("ide_dEmi").AsDateTime = SysUtils.StrToDate(
                        XML.infCFe.ide.dEmi.Substring(0, 4) + '-'
                        + XML.infCFe.ide.dEmi.Substring(4, 2) + '-'
                        + XML.infCFe.ide.dEmi.Substring(6, 2));
                        DMCFe.Units.DMCFe.DM2.cdsCFe.FieldByName("ide_hEmi").AsDateTime = SysUtils.StrToTime(
                        XML.infCFe.ide.hEmi.Substring(0, 2) + ':'
                        + XML.infCFe.ide.hEmi.Substring(2, 2) + ':'
                        + XML.infCFe.ide.hEmi.Substring(4, 2));
                    }

                    if (XML.infCFe.emit != null)
                    {
                        // The 14-digit CNPJ is laid out as AA.BBB.CCC/DDDD-EE by slicing at
                        // positions 0, 2, 5, 8 and 12.
                        DMCFe.Units.DMCFe.DM2.cdsCFe.FieldByName("emit_CNPJ").Text =
                            XML.infCFe.emit.CNPJ.Substring(0, 2) + '.' + XML.infCFe.emit.CNPJ.Substring(2, 3) + '.'
                            + XML.infCFe.emit.CNPJ.Substring(5, 3) + '/' + XML.infCFe.emit.CNPJ.Substring(8, 4) + '-'
                            + XML.infCFe.emit.CNPJ.Substring(12, 2);
                        DMCFe.Units.DMCFe.DM2.cdsCFe.FieldByName("emit_IE").Text = XML.infCFe.emit.IE;
                        DMCFe.Units.DMCFe.DM2.cdsCFe.FieldByName("emit_xNome").Text = XML.infCFe.emit.xNome;
                        DMCFe.Units.DMCFe.DM2.cdsCFe.FieldByName("emit_xFant").Text = XML.infCFe.emit.xFant;
                        // The address fields are read through enderEmit without a separate check,
                        // so enderEmit is expected whenever emit is present.
                        DMCFe.Units.DMCFe.DM2.cdsCFe.FieldByName("emit_xLgr").Text = XML.infCFe.emit.enderEmit.xLgr;
                        DMCFe.Units.DMCFe.DM2.cdsCFe.FieldByName("emit_nro").Text = XML.infCFe.emit.enderEmit.nro;
                        DMCFe.Units.DMCFe.DM2.cdsCFe.FieldByName("emit_xCpl").Text = XML.infCFe.emit.enderEmit.xCpl;
                        DMCFe.Units.DMCFe.DM2.cdsCFe.FieldByName("emit_xBairro").Text = XML.infCFe.emit.enderEmit.xBairro;
                        DMCFe.Units.DMCFe.DM2.cdsCFe.FieldByName("emit_xMun").Text = XML.infCFe.emit.enderEmit.xMun;
                        DMCFe.Units.DMCFe.DM2.cdsCFe.FieldByName("emit_IM").Text = XML.infCFe.emit.IM;
                    }

                    if (XML.infCFe.dest != null)
                    {
                        // dest.Item holds either a CNPJ or a CPF, told apart by ItemElementName;
                        // any other kind leaves dest_CPFCNPJ unset.
                        if (XML.infCFe.dest.ItemElementName == untClasseSATCancelamento.TipoDocumento.tdCNPJ)
                        {
                            DMCFe.Units.DMCFe.DM2.cdsCFe.FieldByName("dest_CPFCNPJ").Text =
                                XML.infCFe.dest.Item.Substring(0, 2) + '.' + XML.infCFe.dest.Item.Substring(2, 3) + '.'
                                + XML.infCFe.dest.Item.Substring(5, 3) + '/' + XML.infCFe.dest.Item.Substring(8, 4) + '-'
                                + XML.infCFe.dest.Item.Substring(12, 2);
                        }
                        else
                        {
                            if (XML.infCFe.dest.ItemElementName == untClasseSATCancelamento.TipoDocumento.tdCPF)
                            {
                                // The 11-digit CPF is laid out as AAA.BBB.CCC-DD by slicing at
                                // positions 0, 3, 6 and 9.
                                DMCFe.Units.DMCFe.DM2.cdsCFe.FieldByName("dest_CPFCNPJ").Text =
                                    XML.infCFe.dest.Item.Substring(0, 3) + '.' + XML.infCFe.dest.Item.Substring(3, 3) + '.'
                                    + XML.infCFe.dest.Item.Substring(6, 3) + '-' + XML.infCFe.dest.Item.Substring(9, 2);
                            }
                        }
                    }

                    if (XML.infCFe.total != null)
                    {
                        // The total is stored only when the total element is present; the QR codes
                        // below read it back from the field.
                        DMCFe.Units.DMCFe.DM2.cdsCFe.FieldByName("total_vCFe").AsFloat = ConverteStrToFloat(XML.infCFe.total.vCFe);
                    }

                    if (XML.infCFe.dest != null)
                    {
                        // The cancellation QR payload is the key, a pipe, yyyyMMddHHmmss built
                        // from canc_dEmi and canc_hEmi, a pipe, the total, a pipe, the consumer
                        // document, a pipe, and the signature taken from the sale found by the
                        // lookup. The bitmap is written to a temporary file in the executable's
                        // folder, named after the cancellation key.
                        QRCode.GenerateBitmap(
                            SysUtils.ExtractFilePath(Application.ExecutablePath) + XML.infCFe.chCanc.Substring(3) + "-qrcode.bmp",
                            DMCFe.Units.DMCFe.DM2.cdsCFe.FieldByName("canc_chCanc").AsString + '|'
                            + SysUtils.FormatFloat("0000", DMCFe.Units.DMCFe.DM2.cdsCFe.FieldByName("canc_dEmi").AsDateTime.Year())
                            + SysUtils.FormatFloat("00", DMCFe.Units.DMCFe.DM2.cdsCFe.FieldByName("canc_dEmi").AsDateTime.Month())
                            + SysUtils.FormatFloat("00", DMCFe.Units.DMCFe.DM2.cdsCFe.FieldByName("canc_dEmi").AsDateTime.Day())
                            + SysUtils.FormatFloat("00", DMCFe.Units.DMCFe.DM2.cdsCFe.FieldByName("canc_hEmi").AsDateTime.Hour())
                            + SysUtils.FormatFloat("00", DMCFe.Units.DMCFe.DM2.cdsCFe.FieldByName("canc_hEmi").AsDateTime.Minute())
                            + SysUtils.FormatFloat("00", DMCFe.Units.DMCFe.DM2.cdsCFe.FieldByName("canc_hEmi").AsDateTime.Second()) + '|'
                            + SysUtils.FormatFloat("##############0.00", (double)DMCFe.Units.DMCFe.DM2.cdsCFe.FieldByName("total_vCFe").AsCurrency) + '|'
                            + XML.infCFe.dest.Item + '|'
                            + CFeConsulta.infCFe.ide.assinaturaQRCODE,
                            0, 4, ErrorCorrectionLevel.M);
                    }
                    else
                    {
                        // With no consumer, the data comes from the canc key and emission fields.
                        // The empty fourth field is written as "||" so the signature stays in
                        // fifth position.
                        QRCode.GenerateBitmap(
                            SysUtils.ExtractFilePath(Application.ExecutablePath) + XML.infCFe.chCanc.Substring(3) + "-qrcode.bmp",
                            DMCFe.Units.DMCFe.DM2.cdsCFe.FieldByName("canc_chCanc").AsString + '|'
                            + SysUtils.FormatFloat("0000", DMCFe.Units.DMCFe.DM2.cdsCFe.FieldByName("canc_dEmi").AsDateTime.Year())
                            + SysUtils.FormatFloat("00", DMCFe.Units.DMCFe.DM2.cdsCFe.FieldByName("canc_dEmi").AsDateTime.Month())
                            + SysUtils.FormatFloat("00", DMCFe.Units.DMCFe.DM2.cdsCFe.FieldByName("canc_dEmi").AsDateTime.Day())
                            + SysUtils.FormatFloat("00", DMCFe.Units.DMCFe.DM2.cdsCFe.FieldByName("canc_hEmi").AsDateTime.Hour())
                            + SysUtils.FormatFloat("00", DMCFe.Units.DMCFe.DM2.cdsCFe.FieldByName("canc_hEmi").AsDateTime.Minute())
                            + SysUtils.FormatFloat("00", DMCFe.Units.DMCFe.DM2.cdsCFe.FieldByName("canc_hEmi").AsDateTime.Second()) + '|'
                            + SysUtils.FormatFloat("##############0.00", (double)DMCFe.Units.DMCFe.DM2.cdsCFe.FieldByName("total_vCFe").AsCurrency) + "||"
                            + CFeConsulta.infCFe.ide.assinaturaQRCODE,
                            0, 4, ErrorCorrectionLevel.M);
                    }

                    // The temporary bitmap is loaded before it is deleted, and only then copied
                    // into the canc_QRCode field. The cancellation and sale images use different
                    // keys in their file names, so the two files never collide.
                    gBMP = new TBitmap();
                    gBMP.LoadFromFile(SysUtils.ExtractFilePath(Application.ExecutablePath) + XML.infCFe.chCanc.Substring(3) + "-qrcode.bmp");
                    SysUtils.DeleteFile(SysUtils.ExtractFilePath(Application.ExecutablePath) + XML.infCFe.chCanc.Substring(3) + "-qrcode.bmp");
                    DMCFe.Units.DMCFe.DM2.cdsCFe.FieldByName("canc_QRCode").Assign(gBMP);
                    gBMP.Free();

                    // The second QR code describes the sale itself: the Id key, the ide date and
                    // time, the same total, and the signature from the cancellation XML's own ide
                    // element.
                    if (XML.infCFe.dest != null)
                    {
                        QRCode.GenerateBitmap(
                            SysUtils.ExtractFilePath(Application.ExecutablePath) + XML.infCFe.Id.Substring(3) + "-qrcode.bmp",
                            DMCFe.Units.DMCFe.DM2.cdsCFe.FieldByName("Id").AsString + '|'
                            + SysUtils.FormatFloat("0000", DMCFe.Units.DMCFe.DM2.cdsCFe.FieldByName("ide_dEmi").AsDateTime.Year())
                            + SysUtils.FormatFloat("00", DMCFe.Units.DMCFe.DM2.cdsCFe.FieldByName("ide_dEmi").AsDateTime.Month())
                            + SysUtils.FormatFloat("00", DMCFe.Units.DMCFe.DM2.cdsCFe.FieldByName("ide_dEmi").AsDateTime.Day())
                            + SysUtils.FormatFloat("00", DMCFe.Units.DMCFe.DM2.cdsCFe.FieldByName("ide_hEmi").AsDateTime.Hour())
                            + SysUtils.FormatFloat("00", DMCFe.Units.DMCFe.DM2.cdsCFe.FieldByName("ide_hEmi").AsDateTime.Minute())
                            + SysUtils.FormatFloat("00", DMCFe.Units.DMCFe.DM2.cdsCFe.FieldByName("ide_hEmi").AsDateTime.Second()) + '|'
                            + SysUtils.FormatFloat("##############0.00", (double)DMCFe.Units.DMCFe.DM2.cdsCFe.FieldByName("total_vCFe").AsCurrency) + '|'
                            + XML.infCFe.dest.Item + '|'
                            + XML.infCFe.ide.assinaturaQRCODE,
                            0, 4, ErrorCorrectionLevel.M);
                    }
                    else
                    {
                        // Same empty-consumer layout as the cancellation code above, with "||"
                        // keeping the signature in fifth place.
                        QRCode.GenerateBitmap(
                            SysUtils.ExtractFilePath(Application.ExecutablePath) + XML.infCFe.Id.Substring(3) + "-qrcode.bmp",
                            DMCFe.Units.DMCFe.DM2.cdsCFe.FieldByName("Id").AsString + '|'
                            + SysUtils.FormatFloat("0000", DMCFe.Units.DMCFe.DM2.cdsCFe.FieldByName("ide_dEmi").AsDateTime.Year())
                            + SysUtils.FormatFloat("00", DMCFe.Units.DMCFe.DM2.cdsCFe.FieldByName("ide_dEmi").AsDateTime.Month())
                            + SysUtils.FormatFloat("00", DMCFe.Units.DMCFe.DM2.cdsCFe.FieldByName("ide_dEmi").AsDateTime.Day())
                            + SysUtils.FormatFloat("00", DMCFe.Units.DMCFe.DM2.cdsCFe.FieldByName("ide_hEmi").AsDateTime.Hour())
                            + SysUtils.FormatFloat("00", DMCFe.Units.DMCFe.DM2.cdsCFe.FieldByName("ide_hEmi").AsDateTime.Minute())
                            + SysUtils.FormatFloat("00", DMCFe.Units.DMCFe.DM2.cdsCFe.FieldByName("ide_hEmi").AsDateTime.Second()) + '|'
                            + SysUtils.FormatFloat("##############0.00", (double)DMCFe.Units.DMCFe.DM2.cdsCFe.FieldByName("total_vCFe").AsCurrency) + "||"
                            + XML.infCFe.ide.assinaturaQRCODE,
                            0, 4, ErrorCorrectionLevel.M);
                    }

                    // Same load, delete, assign sequence as above, this time filling ide_QRCode.
                    gBMP = new TBitmap();
                    gBMP.LoadFromFile(SysUtils.ExtractFilePath(Application.ExecutablePath) + XML.infCFe.Id.Substring(3) + "-qrcode.bmp");
                    SysUtils.DeleteFile(SysUtils.ExtractFilePath(Application.ExecutablePath) + XML.infCFe.Id.Substring(3) + "-qrcode.bmp");
                    DMCFe.Units.DMCFe.DM2.cdsCFe.FieldByName("ide_QRCode").Assign(gBMP);
                    gBMP.Free();

                    // Post commits the record filled above; the XML objects for this entry are
                    // freed right after, since each pass creates new ones.
                    DMCFe.Units.DMCFe.DM2.cdsCFe.Post();

                    XML.Free();
                    TObjectHelper.Free(Doc);
                }

            }

            // The cursor goes back to the first record so the report starts from the first entry
            // rather than the last one posted.
            DMCFe.Units.DMCFe.DM2.cdsCFe.First();

            // The report project is loaded from Report\Integrador.rav under the executable's
            // folder.
            DMCFe.Units.DMCFe.DM2.RvProject1.ProjectFile = SysUtils.ExtractFilePath(Application.ExecutablePath) + "Report\\Integrador.rav";
            DMCFe.Units.DMCFe.DM2.RvProject1.Open();

            // Models starting with "01" use the 80 layout and "02" the 50 layout; any other value
            // falls back to the 80 layout.
            if (Config.ModeloCFe.StartsWith("01"))
            {
                Nome = "rptCFe80Canc";
            }
            else if (Config.ModeloCFe.StartsWith("02"))
            {
                Nome = "rptCFe50Canc";
            }
            else
            {
                Nome = "rptCFe80Canc";
            }

            // The page is looked up by the chosen report name plus ".Page1", and the components
            // below are searched only within it.
            RavePage = (TRavePage)DMCFe.Units.DMCFe.DM2.RvProject1.ProjMan.FindRaveComponent(Nome + ".Page1", (TRaveComponent)null);

            RaveImage = (TRaveBitmap)DMCFe.Units.DMCFe.DM2.RvProject1.ProjMan.FindRaveComponent("imgLogomarca", RavePage);
            if (RaveImage != null)
            {
                // Size and position are stored in hundredths and divided by 100, so 250 becomes
                // 2.5 in the report's units; zero or negative values leave the layout's own width
                // and left edge unchanged.
                RaveImage.Image.LoadFromFile(Config.LogomarcaCFe);
                RaveImage.MatchSide = TMatchSide.msInside;
                if (Config.TamanhoLogomarcaCFe > 0)
                {
                    RaveImage.Width = Config.TamanhoLogomarcaCFe / 100.0;
                }
                if (Config.PosicaoLogomarcaCFe > 0)
                {
                    RaveImage.Left = Config.PosicaoLogomarcaCFe / 100.0;
                }
            }

            // Header components are optional; any one missing from the layout is simply skipped.
            RaveRuti = (TRaveDataText)DMCFe.Units.DMCFe.DM2.RvProject1.ProjMan.FindRaveComponent("dtFantasia", RavePage);
            rtIdCliente = (TRaveDataText)DMCFe.Units.DMCFe.DM2.RvProject1.ProjMan.FindRaveComponent("dtNome", RavePage);
            RaveDataMemo = (TRaveDataMemo)DMCFe.Units.DMCFe.DM2.RvProject1.ProjMan.FindRaveComponent("dtEndereco", RavePage);
            // "L", "C", "R" and "J" map to left, center, right and block alignment; any other
            // value, including an empty string, centers the header. The comparison is
            // case-sensitive.
            if (Config.AlinhamentoCabecCFe == "L")
            {
                if (RaveRuti != null) { RaveRuti.FontJustify = TPrintJustify.pjLeft; }
                if (rtIdCliente != null) { rtIdCliente.FontJustify = TPrintJustify.pjLeft; }
                if (RaveDataMemo != null) { RaveDataMemo.FontJustify = TPrintJustify.pjLeft; }
            }
            else if (Config.AlinhamentoCabecCFe == "C")
            {
                if (RaveRuti != null) { RaveRuti.FontJustify = TPrintJustify.pjCenter; }
                if (rtIdCliente != null) { rtIdCliente.FontJustify = TPrintJustify.pjCenter; }
                if (RaveDataMemo != null) { RaveDataMemo.FontJustify = TPrintJustify.pjCenter; }
            }
            else if (Config.AlinhamentoCabecCFe == "R")
            {
                if (RaveRuti != null) { RaveRuti.FontJustify = TPrintJustify.pjRight; }
                if (rtIdCliente != null) { rtIdCliente.FontJustify = TPrintJustify.pjRight; }
                if (RaveDataMemo != null) { RaveDataMemo.FontJustify = TPrintJustify.pjRight; }
            }
            else if (Config.AlinhamentoCabecCFe == "J")
            {
                if (RaveRuti != null) { RaveRuti.FontJustify = TPrintJustify.pjBlock; }
                if (rtIdCliente != null) { rtIdCliente.FontJustify = TPrintJustify.pjBlock; }
                if (RaveDataMemo != null) { RaveDataMemo.FontJustify = TPrintJustify.pjBlock; }
            }
            else
            {
                if (RaveRuti != null) { RaveRuti.FontJustify = TPrintJustify.pjCenter; }
                if (rtIdCliente != null) { rtIdCliente.FontJustify = TPrintJustify.pjCenter; }
                if (RaveDataMemo != null) { RaveDataMemo.FontJustify = TPrintJustify.pjCenter; }
            }

            RaveBand = (TRaveBand)DMCFe.Units.DMCFe.DM2.RvProject1.ProjMan.FindRaveComponent("bndConsumidor", RavePage);
            // The consumer band is hidden when the trimmed field text is exactly "..-", the
            // separator-only text; a record that holds a CPF or CNPJ keeps it visible.
            if (RaveBand != null && SysUtils.Trim(DMCFe.Units.DMCFe.DM2.cdsCFe.FieldByName("dest_CPFCNPJ").Text) == "..-")
            {
                RaveBand.Visible = false;
            }

            try
            {
                // A non-blank NumeroCopias overrides the configured count; if either value is not
                // an integer, StrToInt throws and the count falls back to 1.
                if (SysUtils.Trim(NumeroCopias) != "")
                {
                    DMCFe.Units.DMCFe.DM2.RvSystem1.SystemPrinter.Copies = SysUtils.StrToInt(NumeroCopias);
                }
                else
                {
                    DMCFe.Units.DMCFe.DM2.RvSystem1.SystemPrinter.Copies = SysUtils.StrToInt(Config.NumeroCopiasCFe);
                }
            }
            catch (Exception)
            {
                DMCFe.Units.DMCFe.DM2.RvSystem1.SystemPrinter.Copies = 1;
            }

            // In PDF mode the preview flag and the printer choice are ignored, and output goes
            // through the PDF renderer, to the cancellation's own name with .pdf (the last one of
            // the list).
            if (untVars.Units.untVars.ImprimirEmPDF == true)
            {
                DMCFe.Units.DMCFe.DM2.RvSystem1.DefaultDest = TReportDest.rdFile;
                DMCFe.Units.DMCFe.DM2.RvSystem1.DoNativeOutput = false;
                DMCFe.Units.DMCFe.DM2.RvSystem1.RenderObject = DMCFe.Units.DMCFe.DM2.RvRenderPDF1;
                DMCFe.Units.DMCFe.DM2.RvSystem1.OutputFileName = System.IO.Path.ChangeExtension(ListaCFeCancelamento[ListaCFeCancelamento.Count - 1].Substring(0, ListaCFeCancelamento[ListaCFeCancelamento.Count - 1].IndexOf('|')), ".pdf");
            }
            else
            {
                // Direct printing needs both the configuration flag and a Visualizar other than
                // "V"; otherwise the report opens in preview.
                if (Config.ImprimirDiretoCFe == true && Visualizar.ToUpper() != "V")
                {
                    DMCFe.Units.DMCFe.DM2.RvSystem1.DefaultDest = TReportDest.rdPrinter;
                }
                else
                {
                    DMCFe.Units.DMCFe.DM2.RvSystem1.DefaultDest = TReportDest.rdPreview;
                }
                // The shared RvSystem1 may still hold PDF settings from an earlier run, so native
                // output is turned back on and the renderer and file name are cleared.
                DMCFe.Units.DMCFe.DM2.RvSystem1.DoNativeOutput = true;
                DMCFe.Units.DMCFe.DM2.RvSystem1.RenderObject = null;
                DMCFe.Units.DMCFe.DM2.RvSystem1.OutputFileName = "";

                // Blank uses the configured default printer. A single letter B, C, D or E picks
                // the matching alternate printer, and any other single character falls back to the
                // default. Longer text is kept as a printer name.
                if (SysUtils.Trim(Impressora) == "")
                {
                    Impressora = Config.ImpressoraCFe;
                }
                else
                {
                    if (SysUtils.Trim(Impressora).Length == 1)
                    {
                        if (SysUtils.UpperCase(SysUtils.Trim(Impressora)) == "B")
                        {
                            Impressora = Config.ImpressoraCFeB;
                        }
                        else if (SysUtils.UpperCase(SysUtils.Trim(Impressora)) == "C")
                        {
                            Impressora = Config.ImpressoraCFeC;
                        }
                        else if (SysUtils.UpperCase(SysUtils.Trim(Impressora)) == "D")
                        {
                            Impressora = Config.ImpressoraCFeD;
                        }
                        else if (SysUtils.UpperCase(SysUtils.Trim(Impressora)) == "E")
                        {
                            Impressora = Config.ImpressoraCFeE;
                        }
                        else
                        {
                            Impressora = Config.ImpressoraCFe;
                        }
                    }
                }

                // The comparison is case-insensitive. For any other value, the setup dialog is
                // turned off and the printer is chosen in code.
                if (SysUtils.UpperCase(Impressora) != "SELECIONAR IMPRESSORA")
                {
                    DMCFe.Units.DMCFe.DM2.RvSystem1.SystemSetups = DMCFe.Units.DMCFe.DM2.RvSystem1.SystemSetups & ~TSystemSetups.ssAllowSetup;

                    System.Drawing.Printing.PrinterSettings Impressoras;

                    Impressoras = new System.Drawing.Printing.PrinterSettings();

                    // A new PrinterSettings starts on the system default printer, so its name is
                    // saved before being replaced, as the fallback.
                    String PrinterDefault = Impressoras.PrinterName;

                    Impressoras.PrinterName = Impressora;
                    // An unknown printer name falls back to the default. The warning appears only
                    // when the name is not "Impressora Padrão" and messages are enabled in the
                    // configuration.
                    if (Impressoras.IsValid == false)
                    {
                        if (Impressora != "Impressora Padrão")
                        {
                            if (Config.ExibirMensagens == true)
                            {
                                System.Windows.Forms.MessageBox.Show("Impressora selecionada na configuração do sistema não existe. (" + Impressora + ")"
                                + "\r" + "\r" +
                                "Seleciona uma impressora válida na opção de configuração, aba DANFE."
                                + "\r" +
                                "A impressora padrão (" + PrinterDefault + ") será selecionada automaticamente para emissão deste relatório.",
                                "Impressora Inválida",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
                            }
                        }
                        Impressoras.PrinterName = PrinterDefault;
                    }

                    // Rave's device selection receives the final name, which is either the
                    // requested printer or the saved default.
                    Taldara.Rave.Units.RpDevice.RPDev().SelectPrinter(Impressoras.PrinterName, false);

                    TObjectHelper.Free(Impressoras);
                }
            }

            // A copy count of zero or less skips the report entirely, though the dataset is still
            // closed and the configuration freed.
            if (DMCFe.Units.DMCFe.DM2.RvSystem1.SystemPrinter.Copies > 0)
            {
                DMCFe.Units.DMCFe.DM2.RvProject1.ExecuteReport(Nome);
            }

            // Closing the dataset after the report ends its use for this run; the next call starts
            // again with CreateDataSet.
            DMCFe.Units.DMCFe.DM2.cdsCFe.Close();

            Config.Free();

        }
    }
}
